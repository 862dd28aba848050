using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;

namespace ZenraBex.Pump
{
    /// <summary>
    /// A thin set of guard rails around the pump control.
    /// 
    /// Immediate goals:
    /// * Commands cannot be executed while the pump is switching valve positions
    /// or driving plungers (i.e.: commands will be queued)
    /// * Valve positions requested while already in that position are no-ops
    /// 
    /// Future goals:
    /// * Support enough write commands and command options to give a legacy instrument an
    /// API to drive pumps instead of GPIO. 
    /// * Present requested pump states for synchronous commands immediately, but actually do the
    /// requested thing in a deterministicly predictable amount of time.
    /// </summary>
    public class C24000
    {
        // The TriCont API has a lot of commands. Would be nice if they had consistent casing, too.
        // http://www.triconttek.com/support/c-24000-syringe-pump.html
        private char _pumpId;
        private ValvePosition _valvePosition = ValvePosition.Output;

        // These members can be used by a test fixture to trick the legacy instrument into
        // assuming its pumps of a given model number are actually C24000-based.
        private string _firmwareVersion = "737230 D";
        private string _firmwareChecksum = "18484";

        private string FirmwareVersion
        {
            get { return _firmwareVersion; }
        }

        private string FirmwareChecksum
        {
            get { return _firmwareChecksum; }
        }

        private enum ValvePosition
        {
            Input = 'i', Output = 'o', Bypass = 'b', Moving = '?'
        }

        private int BacklashInSteps { get; set; }
        private int Slope { get; set; }
        private int StartVelocityInHz { get;  set; }
        private int PeakVelocityInHz { get; set; }
        private int CutoffVelocityInHz { get; set; }
        private int AbsolutePlungerPosition { get; set; }
        private int ActualPlungerPosition { get; set; }

        private int _initializationCounter = 0;
        private int _plungerMovementCounter = 0;
        private int _valveMovementCounter = 0;

        // The pump ID followed by any number of commands, each a single non-digit character
        // with an optional numeric parameter, e.g. "/1?6\r\n" or "/1P3000R\r\n".
        private Regex _regex = new Regex("^/(\\d)(?:(\\D)(\\d*))*\\r\\n\\0*$", RegexOptions.Compiled);

        private Stopwatch _stopwatch = new Stopwatch();

        // Some things work synchronously (changing say the base velocity), but other commands take time to execute.
        // In order to better mimic real pump behavior, this queue is used whenever there's a command that
        // needs to be executed after it has waited on real time to be "elapsed"
        Queue<TriContAction> toDoList = new Queue<TriContAction>();

        // The original API wasn't really designed with the concept of a single pump in mind. 
        // The magic ID of the pump is actually interlaced with the protocol.
        // THUS -- for simplicity and to mirror the TriCont API's design, the pump ID
        // is provided as an argument to the constructor.
        public C24000(char pumpId) : this(pumpId, 0, 0, 0)
        {
        }

        public C24000(char pumpId, int initializationCounter, int plungerMovementCounter, int valveMovementCounter)
        {
            _pumpId = pumpId;
            _initializationCounter = initializationCounter;
            _plungerMovementCounter = plungerMovementCounter;
            _valveMovementCounter = valveMovementCounter;
        }

        // Parses the stuffr
        private List<Command> Parse(Match match)
        {
            int command_count = match.Groups[2].Captures.Count;
            List<Command> commands = new List<Command>(command_count);

            for (int i = 0; i < command_count; ++i) 
            {
                String command = match.Groups[2].Captures[i].Value;
                String param = match.Groups[3].Captures[i].Value;
                commands.Add(new Command(command, param));
            }
            return commands;
        }

        // I don't want to worry about this status bit. It can be computed from other states.
        private ErrorCode _error = ErrorCode.NoError;
        private bool _busy = false;
        private byte Status
        {
            get { return (byte)((_busy ? 0x40 : 0x60) | (byte)_error); }
        }

        private byte[] FormReponse(string response)
        {
            string finalResponse = "/0" + (char)Status + response + '\x03' + "\r\n" + '\x00';
            return Encoding.ASCII.GetBytes(finalResponse);
        }

        private char GetPumpId(Match match)
        {
            return match.Groups[1].Captures[0].Value[0];
        }

        private void UpdateState()
        {
            // Long command lists get munched one at a time
            if ((toDoList.Count > 0) && toDoList.Peek().UpdatePumpState(this, _stopwatch.Elapsed))
            {
                toDoList.Dequeue();
                _stopwatch.Restart();
            }
            if (toDoList.Count == 0)
            {
                _busy = false;
            }
        }

        private bool ValidQueryOrReport(List<Command> commands)
        {
            if (commands.Count != 1)
            {
                return false;
            }

            return commands[0].IsQueryCommand || commands[0].IsReportCommand;
        }

        private bool ValidExecutableSequence(List<Command> commands)
        {
            // A run command sequence consists of any number of (but at least one)
            // set or action commands terminated with the "R" (release) option.
            // EXAMPLE "/1Z0P3000R\r\n"
            if (commands.Count < 2)
            {
                return false;
            }

            if (commands.Last().CommandChar == 'R')
            {
                return commands.Take(commands.Count - 1).All(c => c.IsRunnableCommand);
            }

            return false;
        }

        private bool ValidSetSequence(List<Command> commands)
        {
            // A set command sequence consists of any number of (but at least one)
            // set commands terminated with the "R" (release) option.
            // EXAMPLE "/1V3000c50R\r\n"
            if (commands.Count < 2)
            {
                return false;
            }

            if (commands.Last().CommandChar == 'R')
            {
                return commands.Take(commands.Count - 1).All(c => c.IsSetCommand);
            }
            return false;
        }

        private bool ValidActionSequence(List<Command> commands)
        {
            // An action command sequence consists of any number of (but at least one)
            // action commands terminated with the "R" (release) option.
            // EXAMPLE "/1Z0P3000R\r\n"
            if (commands.Count < 2)
            {
                return false;
            }

            if (commands.Last().CommandChar == 'R')
            {
                return commands.Take(commands.Count - 1).All(c => c.IsActionCommand);
            }
            return false;
        }

        private string Report(Command command)
        {
            switch (command.Param ?? 0)
            {
                case 6:
                    return ((char)_valvePosition).ToString();
                default:
                    throw new NotImplementedException();
            }
        }
        private string Query(Command command)
        {
            switch (command.CommandChar)
            {
                case '&':
                    return _firmwareVersion;
                case 'Q':
                    // Hope this stops CC2 monitor from asking forever
                    return string.Empty;
                case '?':
                    return Report(command);
                default:
                    throw new NotImplementedException();
            }
        }

        private void SetMicroStepMode(int mode)
        {
            switch (mode)
            {
                case 0: // native resolution, 48 microstep mode, 48000 microsteps per rev., 6000 microstep per ul, 
                    // SDK says this is unsupported
                    // These get to stay in because they mirror the TriCont API
                    return;
                case 1: // 400 microstep mode, 400 microsteps per rev., 50 microstep per ul
                    throw new NotImplementedException();
                case 2: // 5000 microstep mode, 5000 microsteps per rev., 625 microstep per ul
                    throw new NotImplementedException();
                default:
                    throw new ArgumentException();
            }
        }

        private void Set(Command command)
        {
            switch (command.CommandChar)
            {
                case 'N':
                    SetMicroStepMode(command.Param.Value);
                    break;
                case 'v':
                    StartVelocityInHz = command.Param.Value;
                    break;
                case 'V':
                    PeakVelocityInHz = command.Param.Value;
                    break;
                case 'c':
                    CutoffVelocityInHz = command.Param.Value;
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        // Execute the control commands sent by the legacy instrument
        public byte[] Transact(byte[] message)
        {
            UpdateState();
            string request = Encoding.ASCII.GetString(message);
            Match m = _regex.Match(request);
            if (!m.Success)
            {
                return null;
            }

            // If it's not for us, don't make a peep
            if (GetPumpId(m) != _pumpId) // Case-sensitive IDs
            {
                return null;
            }

            var commands = Parse(m);
            string response;
            byte[] responseMessage;
            if (ValidQueryOrReport(commands))
            {
                response = Query(commands[0]);// Actually has no distinction for now.
                responseMessage = FormReponse(response);
                return responseMessage;
            }

            else if (ValidSetSequence(commands))
            {
                // This is a synchronous sequence of sets.
                foreach (var command in commands.Take(commands.Count - 1))
                {
                    Set(command);
                }
                return FormReponse(string.Empty);
            }
            else if (ValidExecutableSequence(commands))
            {
                // Once you've started the actions, you can't start more...
                if (_busy)
                {
                    throw new InvalidOperationException();
                }

                foreach (var command in commands.Take(commands.Count - 1))
                {
                    TriContAction action = null;
                    if (command.IsSetCommand)
                    {
                        action = new SetAction(command);
                    }
                    else
                    {
                        switch (command.CommandChar)
                        {
                            case 'D':
                            case 'P':
                                action = new PlungerAction(command, this);
                                break;
                            case 'I':
                            case 'O':
                                action = new ValveAction(command);
                                break;
                            case 'Z':
                                action = new InitAction(command);
                                break;
                        }
                    }

                    if (!action.IsNoOp(this))
                    {
                        toDoList.Enqueue(action);
                    }
                }

                // Can't start the stopwatch until the first actions have been equeued..
                if (toDoList.Count > 0)
                {
                    _stopwatch.Restart(); // restart the stopwatch.
                    _busy = true;
                }
                return FormReponse(string.Empty);
            }
            int zeroIndex = request.IndexOf('\0');
            if (zeroIndex >= 0)
            {
                request = request.Remove(zeroIndex); // Remove all the trailing zeros in the end of string.
            }
            // This is an irrecoverable error in this simulator and indicates that we're not supporting something...
            string messageText = request.Aggregate(new StringBuilder(), (sb, c) => c < 32 ? sb.Append(String.Format("<{0}>", ((int)c).ToString("X2"))) : sb.Append(c)).ToString();
            throw new NotImplementedException("Unsupported pump command sequence.  Command string follows:" + messageText);
        }

        abstract class TriContAction
        {
            public TimeSpan FinishTime { get; set; }
            public abstract bool UpdatePumpState(C24000 pump, TimeSpan timespan);
            protected abstract void OnStart(C24000 pump);
            protected abstract void OnFinished(C24000 pump);

            public virtual bool IsNoOp(C24000 pump)
            {
                return false;
            }
        }

        class InitAction : TriContAction
        {
            public InitAction(Command command)
            {
                var param = command.Param;
                switch (command.CommandChar)
                {
                    case 'Z':
                        FinishTime = new TimeSpan(0, 0, 0, 0, 2500);
                        break;
                    case 'Y':
                        FinishTime = new TimeSpan(0, 0, 0, 0, 2500);
                        break;
                    default:
                        throw new ArgumentException();
                }
            }

            protected override void OnStart(C24000 pump)
            {
                pump._valvePosition = ValvePosition.Moving;
            }

            protected override void OnFinished(C24000 pump)
            {
                pump._initializationCounter += 1;
                pump._valvePosition = ValvePosition.Output;
                pump.AbsolutePlungerPosition = 0;
                pump.ActualPlungerPosition = 0;
            }

            public override bool UpdatePumpState(C24000 pump, TimeSpan et)
            {
                // Very predictable and fake.
                bool wasFinished = et > FinishTime;
                if (wasFinished)
                {
                    OnFinished(pump);
                }
                else
                {
                    OnStart(pump);
                }
                return wasFinished;
            }
        }

        class ValveAction : TriContAction
        {
            private Command _command;

            public ValveAction(Command command)
            {
                _command = command;
                // This is pretty long... I wonder if its the mechanism or the software...
                FinishTime = new TimeSpan(0, 0, 0, 0, 250);
            }

            protected override void OnStart(C24000 pump)
            {
                pump._valvePosition = ValvePosition.Moving;
            }

            protected override void OnFinished(C24000 pump)
            {
                switch (_command.CommandChar)
                {
                    case 'I':
                        pump._valvePosition = ValvePosition.Input;
                        break;
                    case 'O':
                        pump._valvePosition = ValvePosition.Output;
                        break;
                    case 'B':
                        pump._valvePosition = ValvePosition.Bypass;
                        break;
                    case 'E':
                        pump._valvePosition = ValvePosition.Bypass;
                        break;
                }
            }

            public override bool UpdatePumpState(C24000 pump, TimeSpan et)
            {
                bool wasFinished = et > FinishTime;
                if (wasFinished)
                {
                    OnFinished(pump);
                }
                else
                {
                    OnStart(pump);
                }
                return wasFinished;
            }

            public override bool IsNoOp(C24000 pump)
            {
                switch (_command.CommandChar)
                {
                    case 'I':
                        return pump._valvePosition == ValvePosition.Input;
                    case 'O':
                        return pump._valvePosition == ValvePosition.Output;
                    case 'B':
                        return pump._valvePosition == ValvePosition.Bypass;
                    case 'E':
                        return pump._valvePosition == ValvePosition.Bypass;
                    default:
                        return false;
                }
            }
        }

        class SetAction : TriContAction
        {
            Command _command;

            public SetAction(Command command)
            {
                _command = command;
            }

            protected override void OnStart(C24000 pump)
            {
                pump.Set(_command);
            }

            protected override void OnFinished(C24000 pump)
            {
            }

            public override bool UpdatePumpState(C24000 pump, TimeSpan et)
            {
                OnStart(pump);
                return true;
            }
        }


        class PlungerAction : TriContAction
        {
            Command _command;

            public PlungerAction(Command command, C24000 pump)
            {
                _command = command;

                // Compute to the nearest miillisecond when the pump would be done.
                double steps = command.Param.Value;
                double seconds = 2 * steps / pump.PeakVelocityInHz;
                FinishTime = new TimeSpan(0, 0, 0, 0, (int)(seconds * 1000));
            }

            protected override void OnStart(C24000 pump)
            {
            }

            protected override void OnFinished(C24000 pump)
            {
            }

            public override bool UpdatePumpState(C24000 pump, TimeSpan et)
            {
                bool wasFinished = et > FinishTime;
                if (wasFinished)
                {
                    OnFinished(pump);
                }
                return wasFinished;
            }
        }
    }
}
