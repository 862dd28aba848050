using System;
using System.Linq;

namespace ZenraBex.Pump
{
    public class Command
    {
        private char _command;
        private int? _param;

        public char CommandChar
        {
            get { return _command; }
        }

        public int? Param
        {
            get { return _param; }
        }

        public Command(string command, string param)
        {
            _command = command[0];
            if (string.Empty != param)
            {
                _param = Int32.Parse(param);
            }

            switch (_command)
            {
                case '&':
                    // Fw version
                    break;
                case '?':
                    // error/status enquiry
                    break;
                case 'D':
                    // valve to input(0), pump absolate pos.
                    break;
                case 'E':
                    // Valve bypass.
                    break;
                case 'F':
                    // Report flash valy.
                    break;
                case 'G':
                    // Set backlash steps.(0-200)
                    break;
                case 'H':
                    // Show memory.
                    break;
                case 'I':
                    // valve input
                    break;
                case 'J':
                    // Plunger postion absolute value.
                    break;
                case 'K':
                    // Use to rotate plunger without moving valve.rotate syringe clockwise by (p)
                    // step from 0-95 plunger movement.
                    break;
                case 'L':
                    // use to rotate plunger counter clockwise (0-19,999)
                    break;
                case 'M':
                    // Move the terminal-board low speed output relay (double plug syringe pump)
                    // 0- turn relay off. 1- turn relay on.
                    break;
                case 'N':
                    // Native reslution.
                    break;
                case 'O':
                    // Move the valve to the output position
                    break;
                case 'P':
                    //Move plunger clock wise.
                    break;
                case 'Q':
                    // Report packet received ok.
                    break;
                case 'R':
                    //  Command string complete:(>0 = 1).
                    break;
                case 'V':
                    // SV1 Max speed-speed in Hz of top of velocity curve(2.7-40,000 Hz).
                    break;
                case 'Z':
                    // Initialise the syringe.
                    break;
                case 'c':
                    // SV3-Cutoff/stop speed-speed in Hz to stop at slope of velocity curve (0-80 Hz).
                    break;
                default:
                    break;
            }
        }

        public bool IsSetCommand
        {
            get { return _command.ToString().IndexOfAny("NvVc".ToCharArray()) == 0; }
        }

        public bool IsActionCommand
        {
            get { return _command.ToString().IndexOfAny("PDIOZ".ToCharArray()) == 0; }
        }

        public bool IsReportCommand
        {
            get { return _command.ToString().IndexOfAny("?F&#%".ToCharArray()) == 0; }
        }

        public bool IsQueryCommand
        {
            get { return _command == 'Q'; }
        }

        public bool IsRunnableCommand
        {
            get { return IsSetCommand || IsActionCommand; }
        }

    }
}
