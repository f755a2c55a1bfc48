/*
 * Parses argv into an ordered list of option and value pairs, and renders them back as a command
 * line. Parse walks argv two entries at a time and hands each pair to Add, so the same checks and
 * quoting apply to parsed and hand-built lists. Repeated options are all kept in order.
 * GetFirstOrDefault and GetAll convert the stored strings with Convert.ChangeType.
 */
namespace Solnolia.StxVM
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;

	public class CommandLineArguments
	{
		private readonly List<KeyValuePair<string, string>> _argList;

		public static CommandLineArguments Parse(string[] argv)
		{
			var argList = new CommandLineArguments();

			// Reads argv strictly as pairs, so a value must follow each option; a bare flag would
			// shift every later pair by one.
			for (var i = 0; i < argv.Length; i += 2)
			{
				var option = argv[i].Trim();
				// A trailing option with no value gets an empty string, which Add then stores as a
				// pair of quotes.
				var value = i < (argv.Length - 1) ? argv[i + 1].Trim() : string.Empty;

				if (!option.StartsWith("-"))
				{
					// Joins every argument with a trailing space only so the error message can
					// show the whole command line.
					var significantArgs = argv.Aggregate(string.Empty, (current, s) => current + s + " ");
					throw new ArgumentException($"Option {option} must start with '-'. Command Line Args: '{significantArgs}'");
				}

				// Strips a single leading dash, so "--x" becomes "-x" and Add rejects it.
				argList.Add(option.Substring(1), value);
			}

			return argList;
		}

		public static bool ContainsWhiteSpace(string s)
		{
			var result = false;

			if (s != null)
			{
				// An empty string counts as whitespace (true), while null returns false; the loop
				// stops at the first whitespace character, so "a b" yields true.
				result = s.Length == 0;

				for (var e = s.GetEnumerator(); !result && e.MoveNext(); result = char.IsWhiteSpace(e.Current))
				{
				}
			}

			return result;
		}

		public CommandLineArguments()
		{
			_argList = new List<KeyValuePair<string, string>>();
		}

		public bool Exists(string option)
		{
			return _argList.Any(kvp => kvp.Key.Equals(option));
		}

		public T GetFirstOrDefault<T>(string option, T defaultValue)
		{
			var items = _argList.Where(kvp => kvp.Key.Equals(option)).ToList();
			// The value is converted as stored, so one that Add quoted still carries its quote
			// characters.
			return items.Any() ? (T)Convert.ChangeType(items.ElementAt(0).Value, typeof(T)) : defaultValue;
		}

		public IEnumerable<T> GetAll<T>(string option)
		{
			return _argList.Where(kvp => kvp.Key.Equals(option)).Select(kvp => (T)Convert.ChangeType(kvp.Value, typeof(T)));
		}

		public void Add(string option, bool value)
		{
			Add(option, Convert.ToString(value));
		}

		public void Add(string option, int value)
		{
			Add(option, Convert.ToString(value));
		}

		public void Add(string option, string value)
		{
			if (string.IsNullOrEmpty(option) || ContainsWhiteSpace(option))
			{
				throw new ArgumentException($"Option '{option}' must not be null or contain white spaces.");
			}

			if (option.StartsWith("-"))
			{
				throw new ArgumentException("Option must not start with '-'");
			}
			
			value = value ?? string.Empty;

			// Empty values and values containing spaces are wrapped in double quotes, so "a b" is
			// stored as "\"a b\"".
			if (string.IsNullOrEmpty(value) || ContainsWhiteSpace(value))
			{
				// Quote value
				value = $"\"{value}\"";
			}

			_argList.Add(new KeyValuePair<string, string>(option, value));
		}

		public override string ToString()
		{
			var builder = new StringBuilder();
			// Each pair becomes "-key value " with a trailing space, for example "-port 80 ".
			_argList.ForEach(kvp => builder.Append($"-{kvp.Key} {kvp.Value} "));
			return builder.ToString();
		}
	}
}
