/*
 * Reads named options from a command-line array for the caller's parsing loop. Each reader checks
 * whether args[index] is its option and, if it takes a value, stores the next token and advances
 * index past it. Values may be given in plain text or with a prefix and Base64, which
 * DecodeArgument resolves.
 */
using System;
using System.Text;

public sealed class CommandLineParser
{
    public CommandLineParser()
    {
    }

    /// <summary>
    /// Arguments that begin with the resource prefix have their first 10 characters dropped and the
    /// rest Base64-decoded as UTF-16 little-endian; for example, a Base64 tail of QQA= gives bytes
    /// 0x41 0x00, which is "A". Other arguments pass through unchanged.
    /// </summary>
    private static string DecodeArgument(string argument)
    {
        string decoded;
        if (argument.StartsWith(ResourceKeys.ekk(766191904)))
        {
            decoded = ASCIIEncoding.Unicode.GetString(Convert.FromBase64String(argument.Substring(10)));
        }
        else
        {
            decoded = argument;
        }
        return decoded;
    }

    public static bool TryReadFilePath(string[] args, ref int index, string option, ref string value, bool mustExist)
    {
        // Only the argument is upper-cased, so an option spelled with lower-case letters can never
        // match.
        if (args[index].ToUpperInvariant() == option)
        {
            // A matching option at the end of args throws before index moves, so the caller sees
            // the error with index unchanged.
            if (args.Length < (index + 2))
            {
                throw new Exception(string.Format(ResourceMessages.MissingPathArgumentMessage(), option));
            }
            value = DecodeArgument(args[(index + 1)]);
            if (mustExist)
            {
                if (System.IO.File.Exists(value) == false)
                {
                    throw new Exception(string.Format(ResourceMessages.FileNotFoundMessage(), option, value));
                }
            }
            // This skips the value; the caller's own loop increment then moves to the next option.
            index++;
            return true;
        }
        return false;
    }

    public static bool TryReadFloat(string[] args, ref int index, string option, ref float? value)
    {
        string str = null;
        if (TryReadString(args, ref index, option, ref str))
        {
            float parsed;
            // float.TryParse uses the current culture, so the decimal separator depends on the
            // machine. A value that cannot be parsed still returns true, so the token is treated
            // as used.
            if (float.TryParse(str, out parsed))
            {
                value = parsed;
            }
            return true;
        }
        return false;
    }

    public static bool TryReadFloat(string[] args, ref int index, string option, ref int? value)
    {
        float? nullable;
        nullable = null;
        if (TryReadFloat(args, ref index, option, ref nullable))
        {
            // The fraction is truncated toward zero: "2.9" gives 2 and "-2.9" gives -2. A value
            // that is not a number leaves value as it was, as the float reader does.
            if (nullable.HasValue)
            {
                value = (int)nullable.Value;
            }
            return true;
        }
        return false;
    }

    public static bool TryReadString(string[] args, ref int index, string option, ref string value)
    {
        if (args[index].ToUpperInvariant() == option)
        {
            if (args.Length < (index + 2))
            {
                throw new Exception(string.Format(ResourceMessages.MissingArgumentMessage(), option));
            }
            value = DecodeArgument(args[(index + 1)]);
            index++;
            return true;
        }
        return false;
    }

    public static bool TryReadFlag(string[] args, ref int index, string option, ref bool value)
    {
        // Flags take no value and leave index unchanged.
        if (args[index].ToUpperInvariant() == option)
        {
            value = true;
            return true;
        }
        return false;
    }
}
