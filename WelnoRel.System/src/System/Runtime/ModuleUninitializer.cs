/*
 * Keeps a process-wide stack of EventHandler callbacks and runs them when the current AppDomain
 * unloads or the process exits. The private constructor of the single static instance subscribes
 * SingletonDomainUnload to both events. AddHandler pushes callbacks and the unload handler walks
 * the stack, both under one static lock. Enumerating a Stack starts at the top, so the most
 * recently added handler runs first.
 */
using System.Collections;
using System.Security;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

namespace System.Runtime {
    internal class ModuleUninitializer : Stack {
        private static Object @lock = new Object();
        internal static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        [SecurityCritical()]
        [PrePrepareMethodAttribute()]
        private void SingletonDomainUnload(Object source, EventArgs arguments) {
            lock (@lock) {
                // Iterate through the handlers in reverse order because that's what the old module unloader did...
                IEnumerator handlers = this.GetEnumerator();
                while (handlers.MoveNext()) {
                    ((EventHandler)handlers.Current)(source, arguments);
                }
            }
        }

        [SecuritySafeCritical()]
        internal void AddHandler(EventHandler handler) {
            lock (@lock) {
                // Prepares the handler for a constrained execution region now, when it is added,
                // instead of when the unload event fires.
                RuntimeHelpers.PrepareDelegate(handler);
                // Store the handler for later
                this.Push(handler);
            }
        }

        [SecuritySafeCritical()]
        private ModuleUninitializer() {
            EventHandler handler = new EventHandler(SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }
    }
}
