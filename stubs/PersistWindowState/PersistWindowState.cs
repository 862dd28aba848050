// Stand-in for the PersistWindowState component: keeps the main window's normal size and its window state under
// HKEY_CURRENT_USER\<RegistryPath> (Mono keeps the registry in files) and lets the window add its own values through
// LoadStateEvent / SaveStateEvent. Only the members MainForm calls; declared in ZenraBex, the namespace of its caller.
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ZenraBex
{
    public delegate void WindowStateDelegate(object sender, RegistryKey key);

    public class PersistWindowState : Component
    {
        private Form parent;
        private string registryPath;
        private bool restored;
        /// <summary>The saved state and normal (not maximized) size; the window's own values until RegistryPath is read.</summary>
        public FormWindowState m_windowState = FormWindowState.Normal;
        public int m_normalWidth;
        public int m_normalHeight;

        public event WindowStateDelegate LoadStateEvent;
        public event WindowStateDelegate SaveStateEvent;

        public Form Parent
        {
            get { return parent; }
            set
            {
                parent = value;
                m_normalWidth = parent.Width;
                m_normalHeight = parent.Height;
                parent.Load += (s, e) => { using (RegistryKey key = Registry.CurrentUser.CreateSubKey(registryPath)) LoadStateEvent?.Invoke(this, key); };
                // Once saved values are read, only the shown window's own resizes replace them.
                parent.Resize += (s, e) => { if (parent.WindowState == FormWindowState.Normal && (!restored || parent.Visible)) { m_normalWidth = parent.Width; m_normalHeight = parent.Height; } };
                parent.FormClosed += (s, e) => Save();
            }
        }

        /// <summary>Setting it reads the saved values, so the window can apply them before it is shown.</summary>
        public string RegistryPath
        {
            get { return registryPath; }
            set
            {
                registryPath = value;
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(registryPath))
                {
                    if (key == null || key.GetValue("Width") == null) return;
                    restored = true;
                    m_normalWidth = (int)key.GetValue("Width", m_normalWidth);
                    m_normalHeight = (int)key.GetValue("Height", m_normalHeight);
                    m_windowState = (FormWindowState)(int)key.GetValue("WindowState", (int)m_windowState);
                }
            }
        }

        private void Save()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(registryPath))
            {
                key.SetValue("Width", m_normalWidth);
                key.SetValue("Height", m_normalHeight);
                // A window closed while minimized comes back in its normal state.
                key.SetValue("WindowState", (int)(parent.WindowState == FormWindowState.Minimized ? FormWindowState.Normal : parent.WindowState));
                SaveStateEvent?.Invoke(this, key);
            }
        }
    }
}
