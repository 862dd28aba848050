// Stand-in for the CMDLine command-line parser library (CMDLine.CMDLineParser with its nested Option and
// CMDLineParserException). Only the members ZenraBex's Program.Main and MainForm call, written from those callers:
// switches with one value each, a help switch, matched switches and unmatched arguments in arrival order.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CMDLine
{
    public class CMDLineParser
    {
        /// <summary>A registered switch; in _matchedSwitches, one occurrence of it with the value that followed it.</summary>
        public class Option
        {
            public Option(string name, string description, bool required, bool needsValue)
            {
                Name = name; Description = description; Required = required; NeedsValue = needsValue;
            }
            public string Name { get; }
            public string Description { get; }
            public bool Required { get; }
            public bool NeedsValue { get; }
            public object Value { get; set; }
            internal string[] Aliases = new string[0];
            internal bool Matches(string arg) => string.Equals(arg, Name, StringComparison.OrdinalIgnoreCase)
                || Aliases.Any(a => string.Equals(arg, a, StringComparison.OrdinalIgnoreCase));
        }

        public class CMDLineParserException : Exception
        {
            public CMDLineParserException(string message) : base(message) { }
        }

        /// <summary>When set, an argument that looks like a switch ("-x") but is not registered throws; otherwise it is unmatched.</summary>
        public bool throwInvalidOptionsException = true;
        public List<Option> _matchedSwitches = new List<Option>();
        public List<string> _unmatchedArgs = new List<string>();
        private readonly List<Option> options = new List<Option>();
        private Option helpOption;

        public Option AddHelpOption()
        {
            helpOption = new Option("-?", "Show this help", false, false) { Aliases = new[] { "-h", "-help", "--help", "/?" } };
            options.Add(helpOption);
            return helpOption;
        }

        public Option AddStringParameter(string name, string description, bool required)
        {
            Option option = new Option(name, description, required, true);
            options.Add(option);
            return option;
        }

        /// <summary>Sorts args into matched switches (with the value after each) and unmatched arguments; prints the help if asked.</summary>
        public void Parse(string[] args)
        {
            _matchedSwitches.Clear();
            _unmatchedArgs.Clear();
            for (int i = 0; i < args.Length; i++)
            {
                Option option = options.FirstOrDefault(o => o.Matches(args[i]));
                if (option == null)
                {
                    if (throwInvalidOptionsException && args[i].StartsWith("-"))
                        throw new CMDLineParserException("Invalid option: " + args[i]);
                    _unmatchedArgs.Add(args[i]);
                    continue;
                }
                Option match = new Option(option.Name, option.Description, option.Required, option.NeedsValue);
                if (option.NeedsValue)
                {
                    if (i + 1 >= args.Length)
                        throw new CMDLineParserException("Missing value for option " + option.Name + " (" + option.Description + ")");
                    match.Value = args[++i];
                }
                _matchedSwitches.Add(match);
            }
            if (helpOption != null && _matchedSwitches.Any(o => o.Name == helpOption.Name))
                HelpMessage();
            foreach (Option o in options.Where(o => o.Required && !_matchedSwitches.Any(m => m.Name == o.Name)))
                throw new CMDLineParserException("Missing required option " + o.Name + " (" + o.Description + ")");
        }

        /// <summary>Prints the usage text to the console and returns it.</summary>
        public string HelpMessage()
        {
            StringBuilder sb = new StringBuilder("Usage: " + AppDomain.CurrentDomain.FriendlyName + " [options] [arguments]" + Environment.NewLine);
            foreach (Option o in options)
                sb.AppendLine("  " + (o.Name + (o.NeedsValue ? " <" + o.Description + ">" : "")).PadRight(36)
                    + (o.NeedsValue ? "" : o.Description) + (o.Required ? " (required)" : ""));
            Console.Write(sb.ToString());
            return sb.ToString();
        }
    }
}
