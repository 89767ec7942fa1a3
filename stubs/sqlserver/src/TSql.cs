// Stand-in for SQL Server's T-SQL: the few rewrites that turn the statements the dashboard sends into
// PostgreSQL statements. [name] and "name" become PostgreSQL quoted names folded to lower case (SQL Server
// matches names without regard to case, PostgreSQL folds unquoted names), @name parameters become $n, and
// EXEC [dbo].[p] @A = @p0, ... becomes SELECT * FROM "dbo"."p"("a" => $1, ...), a call of a set-returning
// function. A batch is split into its statements at top-level semicolons.
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServerStandIn
{
    enum TokenKind { Word, Name, Text, Param, Punct, Space, Comment }

    class Token
    {
        public TokenKind Kind;
        public string Value;   // Name: the identifier itself; Param: the name without @; else the text
        public bool SpaceAfter; // followed by white space or a comment in the text
        public Token(TokenKind kind, string value) { Kind = kind; Value = value; }
    }

    class PgStatement
    {
        public string Sql;
        public List<string> ParamNames = new List<string>();   // $1, $2, ... in order, names without @
        public string Verb;                                     // first word, upper case (SELECT, INSERT, ...)
    }

    static class TSql
    {
        public static List<PgStatement> Translate(string batch)
        {
            var result = new List<PgStatement>();
            var current = new List<Token>();
            foreach (Token t in Tokenize(batch))
            {
                // A batch is cut only at semicolons outside strings, names and comments. T-SQL
                // also runs statements separated by white space alone, and such statements reach
                // PostgreSQL here as one statement.
                if (t.Kind == TokenKind.Punct && t.Value == ";")
                {
                    Add(result, current);
                    current = new List<Token>();
                }
                else
                    current.Add(t);
            }
            Add(result, current);
            return result;
        }

        static void Add(List<PgStatement> result, List<Token> tokens)
        {
            List<Token> code = new List<Token>();
            foreach (Token t in tokens)
            {
                if (t.Kind != TokenKind.Space && t.Kind != TokenKind.Comment)
                    code.Add(t);
                else if (code.Count > 0)
                    code[code.Count - 1].SpaceAfter = true;
            }
            if (code.Count == 0)
                return;
            string first = code[0].Kind == TokenKind.Word ? code[0].Value.ToUpperInvariant() : "";
            // EXEC is rewritten only when it opens a statement. T-SQL also lets the first
            // statement of a batch call a procedure without EXEC, and such a call is sent here as
            // written.
            if (first == "EXEC" || first == "EXECUTE")
            {
                tokens = RewriteExec(code);
                first = "SELECT";
            }
            var st = new PgStatement { Verb = first };
            var sb = new StringBuilder();
            foreach (Token t in tokens)
            {
                switch (t.Kind)
                {
                    case TokenKind.Name:
                        sb.Append('"').Append(AsciiLower(t.Value).Replace("\"", "\"\"")).Append('"');
                        break;
                    case TokenKind.Param:
                        int i = st.ParamNames.FindIndex(n => string.Equals(n, t.Value, StringComparison.OrdinalIgnoreCase));
                        if (i < 0)
                        {
                            st.ParamNames.Add(t.Value);
                            i = st.ParamNames.Count - 1;
                        }
                        sb.Append('$').Append(i + 1);
                        break;
                    // Every other token goes through as written, so T-SQL-only syntax such as TOP,
                    // GETDATE() or + between strings reaches PostgreSQL untranslated.
                    default:
                        sb.Append(t.Value);
                        break;
                }
            }
            st.Sql = sb.ToString();
            result.Add(st);
        }

        // EXEC name [@arg =] value, ...  ->  SELECT * FROM name("arg" => value, ...)
        static List<Token> RewriteExec(List<Token> code)
        {
            var outTokens = new List<Token> { new Token(TokenKind.Word, "SELECT * FROM ") };
            int i = 1;
            // the procedure name: names joined by dots
            while (i < code.Count && (code[i].Kind == TokenKind.Word || code[i].Kind == TokenKind.Name
                || (code[i].Kind == TokenKind.Punct && code[i].Value == ".")))
                outTokens.Add(code[i++]);
            outTokens.Add(new Token(TokenKind.Punct, "("));
            bool firstArg = true;
            while (i < code.Count)
            {
                if (!firstArg)
                    outTokens.Add(new Token(TokenKind.Punct, ", "));
                firstArg = false;
                if (i + 1 < code.Count && code[i].Kind == TokenKind.Param && code[i + 1].Kind == TokenKind.Punct && code[i + 1].Value == "=")
                {
                    outTokens.Add(new Token(TokenKind.Name, code[i].Value));
                    outTokens.Add(new Token(TokenKind.Punct, " => "));
                    i += 2;
                }
                int depth = 0;
                for (; i < code.Count; i++)
                {
                    Token t = code[i];
                    if (t.Kind == TokenKind.Punct)
                    {
                        if (t.Value == "(") depth++;
                        else if (t.Value == ")") depth--;
                        else if (t.Value == "," && depth == 0) { i++; break; }
                    }
                    outTokens.Add(t);
                    if (t.SpaceAfter)
                        outTokens.Add(new Token(TokenKind.Space, " "));
                }
            }
            outTokens.Add(new Token(TokenKind.Punct, ")"));
            return outTokens;
        }

        static string AsciiLower(string s)
        {
            var sb = new StringBuilder(s.Length);
            foreach (char c in s)
                sb.Append(c >= 'A' && c <= 'Z' ? (char)(c + 32) : c);
            return sb.ToString();
        }

        static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$';
        }

        static string DollarTag(string s, int i)
        {
            int j = i + 1;
            while (j < s.Length && (char.IsLetter(s[j]) || s[j] == '_')) j++;
            return j < s.Length && s[j] == '$' ? s.Substring(i, j - i + 1) : null;
        }

        public static IEnumerable<Token> Tokenize(string s)
        {
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                    yield return new Token(TokenKind.Space, s.Substring(start, i - start));
                }
                else if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
                {
                    while (i < s.Length && s[i] != '\n') i++;
                    yield return new Token(TokenKind.Comment, s.Substring(start, i - start));
                }
                else if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
                {
                    int end = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? s.Length : end + 2;
                    yield return new Token(TokenKind.Comment, s.Substring(start, i - start));
                }
                else if (c == '\'')
                {
                    i++;
                    while (i < s.Length)
                    {
                        if (s[i] == '\'' && i + 1 < s.Length && s[i + 1] == '\'') i += 2;
                        else if (s[i] == '\'') { i++; break; }
                        else i++;
                    }
                    yield return new Token(TokenKind.Text, s.Substring(start, i - start));
                }
                else if (c == '$' && DollarTag(s, i) != null)
                {
                    // a PostgreSQL $tag$ ... $tag$ string, kept whole
                    string tag = DollarTag(s, i);
                    int end = s.IndexOf(tag, i + tag.Length, StringComparison.Ordinal);
                    i = end < 0 ? s.Length : end + tag.Length;
                    yield return new Token(TokenKind.Text, s.Substring(start, i - start));
                }
                else if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    var sb = new StringBuilder();
                    i++;
                    while (i < s.Length)
                    {
                        if (s[i] == close && i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; }
                        else if (s[i] == close) { i++; break; }
                        else sb.Append(s[i++]);
                    }
                    yield return new Token(TokenKind.Name, sb.ToString());
                }
                else if (c == '@' && i + 1 < s.Length && s[i + 1] == '@')
                {
                    i += 2;
                    while (i < s.Length && IsWordChar(s[i])) i++;
                    yield return new Token(TokenKind.Word, s.Substring(start, i - start));
                }
                else if (c == '@')
                {
                    i++;
                    while (i < s.Length && (IsWordChar(s[i]) || s[i] == '@')) i++;
                    yield return new Token(TokenKind.Param, s.Substring(start + 1, i - start - 1));
                }
                else if (IsWordChar(c))
                {
                    while (i < s.Length && IsWordChar(s[i])) i++;
                    yield return new Token(TokenKind.Word, s.Substring(start, i - start));
                }
                else
                {
                    i++;
                    yield return new Token(TokenKind.Punct, s.Substring(start, 1));
                }
            }
        }
    }
}
