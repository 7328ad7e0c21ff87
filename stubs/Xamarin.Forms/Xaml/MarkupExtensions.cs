// Stand-in for Xamarin.Forms.Xaml: attributes, the markup-extension interface and the markup-extension parser of the XAML loader.
using System;
using System.Collections.Generic;
using System.Text;

namespace Xamarin.Forms.Xaml
{
    public enum XamlCompilationOptions
    {
        /// <summary>
        /// Only Compile is defined in this stub; the Xamarin.Forms enum also has Skip, with the
        /// value 1.
        /// </summary>
        Compile = 2
    }

    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class, Inherited = false)]
    public sealed class XamlCompilationAttribute : Attribute
    {
        /// <summary>
        /// The option is ignored and not kept here, whereas the Xamarin.Forms attribute stores it
        /// in a XamlCompilationOptions property.
        /// </summary>
        public XamlCompilationAttribute(XamlCompilationOptions xamlCompilationOptions)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class XamlFilePathAttribute : Attribute
    {
        /// <summary>
        /// The path is ignored in this stub, whereas Xamarin.Forms stores it in a FilePath
        /// property.
        /// </summary>
        public XamlFilePathAttribute(string filePath)
        {
        }
    }

    public interface IMarkupExtension
    {
        object ProvideValue(IServiceProvider serviceProvider);
    }

    public class XamlParseException : Exception
    {
        /// <summary>
        /// No line information is taken here, unlike Xamarin.Forms, whose constructor also accepts
        /// an IXmlLineInfo and exposes it as XmlInfo; the loader in this stub writes line and
        /// column into the message text instead.
        /// </summary>
        public XamlParseException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }

    // "{Prefix:Name positional, Key=Value, Key='quoted {text}', Key={Nested ...}}"; values are strings or nested nodes.
    internal sealed class MarkupNode
    {
        public string TypeName;
        public readonly List<object> Positional = new List<object>();
        public readonly List<KeyValuePair<string, object>> Named = new List<KeyValuePair<string, object>>();

        public static bool IsMarkup(string text)
        {
            var trimmed = text.TrimStart();
            return trimmed.StartsWith("{") && !trimmed.StartsWith("{}");
        }

        public static MarkupNode Parse(string text)
        {
            int position = 0;
            text = text.Trim();
            var node = Parse(text, ref position);
            if (position < text.Length && text.Substring(position).Trim().Length > 0)
            {
                throw new FormatException("Unexpected text after markup extension: " + text.Substring(position));
            }
            return node;
        }

        private static MarkupNode Parse(string text, ref int position)
        {
            if (text[position] != '{')
            {
                throw new FormatException("Markup extension must start with '{': " + text);
            }
            position++;
            SkipSpaces(text, ref position);
            var node = new MarkupNode();
            int start = position;
            while (position < text.Length && !char.IsWhiteSpace(text[position]) && text[position] != ',' && text[position] != '}')
            {
                position++;
            }
            node.TypeName = text.Substring(start, position - start);
            while (true)
            {
                SkipSpaces(text, ref position);
                if (position >= text.Length)
                {
                    throw new FormatException("Missing '}' in markup extension: " + text);
                }
                if (text[position] == '}')
                {
                    position++;
                    return node;
                }
                if (text[position] == ',')
                {
                    position++;
                    continue;
                }
                if (text[position] == '{')
                {
                    node.Positional.Add(Parse(text, ref position));
                    continue;
                }
                if (text[position] == '\'' || text[position] == '"')
                {
                    node.Positional.Add(ReadQuoted(text, ref position));
                    continue;
                }
                int tokenStart = position;
                while (position < text.Length && text[position] != '=' && text[position] != ',' && text[position] != '}')
                {
                    position++;
                }
                var token = text.Substring(tokenStart, position - tokenStart).Trim();
                if (position < text.Length && text[position] == '=')
                {
                    position++;
                    SkipSpaces(text, ref position);
                    object value;
                    if (position < text.Length && text[position] == '{')
                    {
                        value = Parse(text, ref position);
                    }
                    else if (position < text.Length && (text[position] == '\'' || text[position] == '"'))
                    {
                        value = ReadQuoted(text, ref position);
                    }
                    else
                    {
                        int valueStart = position;
                        while (position < text.Length && text[position] != ',' && text[position] != '}')
                        {
                            position++;
                        }
                        value = text.Substring(valueStart, position - valueStart).Trim();
                    }
                    node.Named.Add(new KeyValuePair<string, object>(token, value));
                }
                else
                {
                    node.Positional.Add(token);
                }
            }
        }

        private static string ReadQuoted(string text, ref int position)
        {
            char quote = text[position++];
            var builder = new StringBuilder();
            while (position < text.Length && text[position] != quote)
            {
                if (text[position] == '\\' && position + 1 < text.Length)
                {
                    position++;
                }
                builder.Append(text[position++]);
            }
            if (position >= text.Length)
            {
                throw new FormatException("Missing closing quote in markup extension: " + text);
            }
            position++;
            return builder.ToString();
        }

        private static void SkipSpaces(string text, ref int position)
        {
            while (position < text.Length && char.IsWhiteSpace(text[position]))
            {
                position++;
            }
        }
    }
}
