// Sustituye a la resolución de nombres de propiedad MAPI/DASL y a las restricciones DASL ("@SQL=") de
// Outlook: nombres de esquema a propiedades de las citas y del almacén de Exchange, y evaluación de filtros.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Ews = ExchangeConnector.EWS;

namespace OutlookStandIn
{
    /// <summary>Nombres de propiedad (integrados y DASL) y filtros DASL.</summary>
    public static class Dasl
    {
        #region Nombres de propiedad

        /// <summary>Prefijo DASL de los campos definidos por el usuario (PS_PUBLIC_STRINGS).</summary>
        public const string PublicStrings = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/";

        public const string MessageClass = "MessageClass";
        public const string Subject = "Subject";
        public const string Start = "Start";
        public const string End = "End";
        public const string Categories = "Categories";
        public const string Importance = "Importance";
        public const string EntryID = "EntryID";
        public const string ReminderSet = "ReminderSet";
        public const string ReminderMinutesBeforeStart = "ReminderMinutesBeforeStart";

        private static readonly Dictionary<string, string> aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "http://schemas.microsoft.com/mapi/proptag/0x001A001E", MessageClass },
            { "urn:schemas:httpmail:subject", Subject },
            { "urn:schemas:calendar:dtstart", Start },
            { "urn:schemas:calendar:dtend", End },
            { "urn:schemas-microsoft-com:office:office#Keywords", Categories },
            { "urn:schemas:httpmail:importance", Importance },
            { "http://schemas.microsoft.com/mapi/id/{00062008-0000-0000-C000-000000000046}/8503000B", ReminderSet },
            { "http://schemas.microsoft.com/mapi/id/{00062008-0000-0000-C000-000000000046}/85010003", ReminderMinutesBeforeStart },
        };

        /// <summary>
        /// Clave con la que el almacén guarda la propiedad: el nombre integrado ("Start") para los nombres
        /// integrados y sus nombres DASL, "string:Nombre" para los campos de usuario, y el propio nombre DASL
        /// para cualquier otra propiedad.
        /// </summary>
        public static string Canonical(string name)
        {
            string key;
            if (aliases.TryGetValue(name, out key))
            {
                return key;
            }
            if (name.StartsWith(PublicStrings, StringComparison.OrdinalIgnoreCase))
            {
                return "string:" + name.Substring(PublicStrings.Length);
            }
            return name;
        }

        /// <summary>
        /// Propiedad extendida de Exchange que guarda la propiedad: la de PublicStrings de su nombre para un campo
        /// de usuario, la de su etiqueta para una propiedad MAPI por etiqueta ("0x36E5" para ".../proptag/0x36E5001E").
        /// </summary>
        internal static Ews.PathToExtendedFieldType ExtendedPath(string name)
        {
            const string ProptagPrefix = "http://schemas.microsoft.com/mapi/proptag/";
            string key = Canonical(name);
            if (key.StartsWith("string:", StringComparison.Ordinal))
            {
                return new Ews.PathToExtendedFieldType
                {
                    DistinguishedPropertySetId = Ews.DistinguishedPropertySetType.PublicStrings,
                    DistinguishedPropertySetIdSpecified = true,
                    PropertyName = key.Substring(7),
                    PropertyType = Ews.MapiPropertyTypeType.String
                };
            }
            // Only the property id is kept (for example, "0x36E5"), and the type is always String.
            // MAPI instead takes the type from the tag's last four hex digits (001E, 0003 and so
            // on).
            string tag = key.StartsWith(ProptagPrefix, StringComparison.OrdinalIgnoreCase) ? key.Substring(ProptagPrefix.Length, 6) : key;
            return new Ews.PathToExtendedFieldType { PropertyTag = tag, PropertyType = Ews.MapiPropertyTypeType.String };
        }

        #endregion

        #region Valores

        private static readonly string[] dateFormats = { "yyyy/MM/dd HH:mm:ss", "dd/MM/yyyy H:mm" };

        /// <summary>Interpreta un literal de fecha de un filtro: los formatos que construye el complemento, el general ("G") de la cultura actual y "hoy".</summary>
        private static bool TryParseDate(string text, out DateTime value)
        {
            if (string.Equals(text, "hoy", StringComparison.OrdinalIgnoreCase))
            {
                value = DateTime.Today;
                return true;
            }
            // Literals are compared as local times, with no conversion. Outlook reads DASL date
            // literals as UTC.
            return DateTime.TryParseExact(text, dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out value)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out value);
        }

        private static bool IsEmpty(object value)
        {
            return value == null || (value is string && ((string)value).Length == 0) || (value is string[] && ((string[])value).Length == 0);
        }

        /// <summary>Compara el valor de una propiedad (fecha o texto) con un literal: devuelve null si no son comparables.</summary>
        private static int? Compare(object value, string literal)
        {
            if (value is DateTime)
            {
                DateTime date;
                return TryParseDate(literal, out date) ? ((DateTime)value).CompareTo(date) : (int?)null;
            }
            // Numbers are compared as text here, while Outlook compares them numerically. For
            // example, 10 against '9' compares "10" with "9", so 10 counts as less.
            return string.Compare(Convert.ToString(value, CultureInfo.CurrentCulture), literal, StringComparison.OrdinalIgnoreCase);
        }

        #endregion

        #region Filtros

        /// <summary>Quita el prefijo "@SQL=" de una restricción.</summary>
        private static string StripPrefix(string filter)
        {
            if (filter == null)
            {
                return null;
            }
            string trimmed = filter.Trim();
            if (trimmed.StartsWith("@SQL=", StringComparison.OrdinalIgnoreCase))
            {
                trimmed = trimmed.Substring(5).Trim();
            }
            return trimmed;
        }

        /// <summary>
        /// Indica si el elemento cumple la restricción DASL: comparaciones "prop" = &lt;&gt; &lt; &gt; &lt;= &gt;= 'valor',
        /// "prop" is null, not, and, or y paréntesis. Una propiedad de varios valores (Categories) la cumple si
        /// alguno de sus valores la cumple. Una cadena vacía cuenta como nula, y una comparación con una
        /// propiedad nula no se cumple.
        /// </summary>
        public static bool Matches(string filter, Func<string, object> getValue)
        {
            string text = StripPrefix(filter);
            if (string.IsNullOrEmpty(text))
            {
                return true;
            }
            Parser parser = new Parser(Tokenize(text), getValue);
            bool result = parser.ParseOr();
            if (parser.Position != parser.Tokens.Count)
            {
                throw new System.Runtime.InteropServices.COMException("No se puede analizar la condición: " + text);
            }
            return result;
        }

        private static List<string> Tokenize(string text)
        {
            List<string> tokens = new List<string>();
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (c == '"' || c == '\'')
                {
                    // Identificador entre comillas dobles o literal entre comillas simples ('' escapa la comilla)
                    StringBuilder sb = new StringBuilder();
                    sb.Append(c);
                    i++;
                    while (i < text.Length)
                    {
                        if (text[i] == c)
                        {
                            if (c == '\'' && i + 1 < text.Length && text[i + 1] == '\'')
                            {
                                sb.Append('\'');
                                i += 2;
                                continue;
                            }
                            break;
                        }
                        sb.Append(text[i]);
                        i++;
                    }
                    i++;
                    tokens.Add(sb.ToString());
                }
                else if (c == '(' || c == ')' || c == '=')
                {
                    tokens.Add(c.ToString());
                    i++;
                }
                else if (c == '<' || c == '>')
                {
                    if (i + 1 < text.Length && (text[i + 1] == '=' || (c == '<' && text[i + 1] == '>')))
                    {
                        tokens.Add(text.Substring(i, 2));
                        i += 2;
                    }
                    else
                    {
                        tokens.Add(c.ToString());
                        i++;
                    }
                }
                else
                {
                    int start = i;
                    while (i < text.Length && !char.IsWhiteSpace(text[i]) && "()=<>\"'".IndexOf(text[i]) < 0)
                    {
                        i++;
                    }
                    tokens.Add(text.Substring(start, i - start));
                }
            }
            return tokens;
        }

        private class Parser
        {
            public readonly List<string> Tokens;
            public int Position;
            private readonly Func<string, object> getValue;

            public Parser(List<string> tokens, Func<string, object> getValue)
            {
                Tokens = tokens;
                this.getValue = getValue;
            }

            private string Peek()
            {
                return Position < Tokens.Count ? Tokens[Position] : null;
            }

            private bool Accept(string keyword)
            {
                if (string.Equals(Peek(), keyword, StringComparison.OrdinalIgnoreCase))
                {
                    Position++;
                    return true;
                }
                return false;
            }

            private string Next()
            {
                if (Position >= Tokens.Count)
                {
                    throw new System.Runtime.InteropServices.COMException("Condición incompleta");
                }
                return Tokens[Position++];
            }

            public bool ParseOr()
            {
                bool result = ParseAnd();
                while (Accept("OR"))
                {
                    bool right = ParseAnd();
                    result = result || right;
                }
                return result;
            }

            private bool ParseAnd()
            {
                bool result = ParseNot();
                while (Accept("AND"))
                {
                    bool right = ParseNot();
                    result = result && right;
                }
                return result;
            }

            private bool ParseNot()
            {
                if (Accept("NOT"))
                {
                    return !ParseNot();
                }
                if (Accept("("))
                {
                    bool inner = ParseOr();
                    if (!Accept(")"))
                    {
                        throw new System.Runtime.InteropServices.COMException("Falta un paréntesis de cierre");
                    }
                    return inner;
                }
                return ParseCondition();
            }

            private bool ParseCondition()
            {
                string property = Next();
                if (!property.StartsWith("\""))
                {
                    throw new System.Runtime.InteropServices.COMException("Se esperaba un nombre de propiedad: " + property);
                }
                object value = getValue(property.Substring(1));
                if (Accept("IS"))
                {
                    if (!Accept("NULL"))
                    {
                        throw new System.Runtime.InteropServices.COMException("Se esperaba NULL");
                    }
                    return IsEmpty(value);
                }
                string op = Next();
                string literal = Next();
                if (!literal.StartsWith("'"))
                {
                    throw new System.Runtime.InteropServices.COMException("Se esperaba un valor entre comillas: " + literal);
                }
                literal = literal.Substring(1);
                if (IsEmpty(value))
                {
                    // Como en MAPI, una comparación con una propiedad que no existe no se cumple
                    return false;
                }
                string[] values = value as string[];
                if (values != null)
                {
                    return Array.Exists(values, v => Test(v, op, literal));
                }
                return Test(value, op, literal);
            }

            private static bool Test(object value, string op, string literal)
            {
                int? comparison = Compare(value, literal);
                if (comparison == null)
                {
                    throw new System.Runtime.InteropServices.COMException("No se puede comparar el valor '" + literal + "' con la propiedad");
                }
                int c = comparison.Value;
                switch (op)
                {
                    case "=": return c == 0;
                    case "<>": return c != 0;
                    case "<": return c < 0;
                    case ">": return c > 0;
                    case "<=": return c <= 0;
                    case ">=": return c >= 0;
                    // like, ci_startswith and ci_phrasematch also fall here, unlike Outlook DASL,
                    // which accepts them.
                    default: throw new System.Runtime.InteropServices.COMException("Operador desconocido: " + op);
                }
            }
        }

        #endregion
    }
}
