using System.Text.RegularExpressions;
using ColorCode;
using ColorCode.Parsing;
using ColorCode.Styling;

namespace Atlas.Desktop.Rendering;

/// <summary>
/// Colours fenced code with real per-language rules: ColorCode's grammar tables for
/// C#, JavaScript, Python, C++, Java, CSS, HTML/XML, PHP, PowerShell, SQL, F#,
/// Haskell and Matlab, and the small hand-rules below for the languages it lacks.
/// </summary>
public static partial class CodeColors
{
	/// <summary>Beyond this the colouring pass costs more than it shows.</summary>
	const int MaxColoured = 200_000;

	/// <summary>
	/// Tokenises <paramref name="code"/> into classed spans. Unknown languages come back as
	/// a single plain span so the renderer has one shape to handle.
	/// </summary>
	public static List<CodeSpan> Split(string code, string language)
	{
		// Normalises the tag, so " .PY " becomes "py"; a null language counts as empty and yields
		// plain text.
		var lang = (language ?? "").Trim().TrimStart('.').ToLowerInvariant();
		// Oversized code or an empty tag skips all colouring and returns the whole source as one
		// unclassed span.
		if (code.Length > MaxColoured || lang.Length == 0)
			return [new CodeSpan(code, null)];

		// Whole grammars first: real scope matching, strings, comments and all.
		if (Aliases.TryGetValue(lang, out var cc)
			&& ColorCode.Languages.FindById(cc) is { } grammar)
		{
			// A grammar that throws is logged and not rethrown, so the code falls through to the
			// hand rules and then to plain text. An alias whose grammar is not found takes the
			// same path.
			try { return new ScopeSplitter().Run(code, grammar); }
			catch (Exception ex) { Log.Write($"ColorCode failed for {lang}: {ex.Message}"); }
		}

		if (!Generic.TryGetValue(lang, out var rules))
			return [new CodeSpan(code, null)];

		return Tokenize(code, rules);
	}

	/// <summary>Maps ColorCode's scope names onto the renderer's chrome palette.</summary>
	static string? ClassOf(string scope) => scope switch
	{
		"Comment" or "XML Comment" or "XML Doc Tag" or "HTML Comment" or "XML Doc Comment"
			=> "HlComment",
		"String" or "String (C# @ Verbatim)" or "String Escape" or "XML Attribute Value"
		or "HTML Attribute Value" or "CSS Property Value" => "HlString",
		"Keyword" or "Constructor" or "PowerShell Operator" or "SQL System Function"
			or "Preprocessor Keyword" or "Intrinsic" => "HlKeyword",
		"Number" => "HlNumber",
		"Type Variable" or "Class Name" or "Name Space" or "Type" => "HlType",
		"CSS Selector" or "Markdown Header" or "HTML Element ScopeName"
			or "XML Delimiter" or "Html Tag Delimiter" or "XML Name" => "HlName",
		"XML Attribute" or "PowerShell Variable" or "PowerShell Parameter" or "Attribute"
			or "HTML Attribute ScopeName" or "CSS Property Name" => "HlTitle",
		_ => null,
	};

	/// <summary>
	/// Walks the scope tree depth-first, letting the nearest recognised scope win each
	/// character; whatever no scope claims — punctuation, operators, identifiers — is
	/// emitted plain so the source round-trips exactly.
	/// </summary>
	sealed class ScopeSplitter : CodeColorizerBase
	{
		/// <summary>
		/// Spans accumulate across Write callbacks, so each run needs a new instance.
		/// </summary>
		readonly List<CodeSpan> _spans = [];

		public ScopeSplitter() : base(null, null) { }

		public List<CodeSpan> Run(string code, ILanguage language)
		{
			// Parse reports its results through the Write override, which fills _spans before this
			// returns.
			languageParser.Parse(code, language, Write);
			return _spans;
		}

		protected override void Write(string parsedSourceCode, IList<Scope> scopes)
		{
			// One class per character. A character no scope reaches stays null and is emitted
			// plain.
			var classes = new string?[parsedSourceCode.Length];
			foreach (var scope in scopes) Paint(scope, null);

			void Paint(Scope scope, string? outer)
			{
				// An unrecognised scope inherits its parent's class. Children are painted after
				// their parent, so the innermost recognised scope wins.
				var cls = ClassOf(scope.Name) ?? outer;
				// Stops at the array end in case a scope reaches past the parsed text.
				for (int i = scope.Index; i < scope.Index + scope.Length && i < classes.Length; i++)
					classes[i] = cls;

				foreach (var child in scope.Children) Paint(child, cls);
			}

			CodeColors.Emit(_spans, parsedSourceCode, classes);
		}
	}

	/// <summary>Groups consecutive characters that share a class into one span.</summary>
	static void Emit(List<CodeSpan> spans, string text, string?[] classes)
	{
		int start = 0;
		// Runs one past the last index so the final run is flushed. For example, "if x" with
		// classes K,K,null,null gives "if" as a keyword span and " x" as a plain span. Empty text
		// yields no spans.
		for (int i = 1; i <= text.Length; i++)
		{
			if (i == text.Length || classes[i] != classes[start])
			{
				spans.Add(new CodeSpan(text[start..i], classes[start]));
				start = i;
			}
		}
	}

	static readonly Dictionary<string, string> Aliases = new(StringComparer.OrdinalIgnoreCase)
	{
		["cs"] = "c#", ["csharp"] = "c#", ["c#"] = "c#",
		["js"] = "javascript", ["javascript"] = "javascript", ["jsx"] = "javascript",
		["mjs"] = "javascript", ["cjs"] = "javascript",
		["ts"] = "typescript", ["typescript"] = "typescript", ["tsx"] = "typescript",
		["py"] = "python", ["python"] = "python",
		["cpp"] = "cpp", ["c++"] = "cpp", ["c"] = "cpp", ["h"] = "cpp", ["hpp"] = "cpp",
		["java"] = "java", ["css"] = "css",
		["html"] = "html", ["htm"] = "html", ["xml"] = "xml", ["svg"] = "xml", ["xaml"] = "xml",
		["csproj"] = "xml", ["vue"] = "html",
		["php"] = "php",
		["ps1"] = "powershell", ["powershell"] = "powershell", ["pwsh"] = "powershell",
		["sql"] = "sql",
		["fs"] = "f#", ["fsharp"] = "f#",
		["hs"] = "haskell", ["haskell"] = "haskell",
		["matlab"] = "matlab", ["m"] = "matlab",
		["vb"] = "vb.net",
		["md"] = "markdown", ["markdown"] = "markdown",
		["fortran"] = "fortran",
	};


	// ——— Generic rule-based colouring for the long tail ColorCode lacks ———

	// Not one compiled state machine each: interpreted rules are cheap to build at startup.
	const RegexOptions Re = RegexOptions.CultureInvariant | RegexOptions.Multiline;

	/// <summary>
	/// Re includes Multiline, so $ ends at each line break and a # comment stops at its own line.
	/// </summary>
	static readonly Rules Shell = Make("#.*$",
		"if then else elif fi for while until do done case esac in function return local " +
		"export source alias echo cd set unset exit break continue true false");

	static readonly Rules Go = Make(@"//.*$|/\*[\s\S]*?\*/",
		"break case chan const continue default defer else fallthrough for func go goto " +
		"if import interface map package range return select struct switch type var nil true false",
		backticks: true);

	static readonly Rules Rust = Make(@"//.*$|/\*[\s\S]*?\*/",
		"as async await break const continue crate dyn else enum extern false fn for if " +
		"impl in let loop match mod move mut pub ref return self Self static struct super " +
		"trait true type unsafe use where while");

	/// <summary>
	/// "(?!)" never matches, so JSON has no comments while the comment group still exists.
	/// </summary>
	static readonly Rules Json = Make("(?!)", "true false null");
	static readonly Rules Yaml = Make("#.*$", "true false null yes no");
	static readonly Rules Ini = Make("[#;].*$", "true false");

	static readonly Rules Ruby = Make("#.*$",
		"begin end def class module if elsif else unless while until for in do return " +
		"yield nil true false self require");

	static readonly Rules Kotlin = Make(@"//.*$|/\*[\s\S]*?\*/",
		"fun val var class object interface if else when for while do return null true " +
		"false is in package import");

	static readonly Rules Swift = Make(@"//.*$|/\*[\s\S]*?\*/",
		"func let var class struct enum protocol extension if else switch case for while " +
		"return nil true false import guard self");

	// LaTeX has no grammar worth the name, so commands and comments are the only
	// things picked out.
	static readonly Rules Tex = Make(@"(?<!\\)%.*$", "");

	static readonly Rules Dockerfile = Make("#.*$",
		"FROM RUN CMD COPY ADD ENV ARG WORKDIR EXPOSE ENTRYPOINT VOLUME USER LABEL");

	static readonly Dictionary<string, Rules> Generic = new(StringComparer.OrdinalIgnoreCase)
	{
		["bash"] = Shell, ["sh"] = Shell, ["shell"] = Shell, ["zsh"] = Shell, ["console"] = Shell,
		["go"] = Go,
		["rs"] = Rust, ["rust"] = Rust,
		["json"] = Json, ["jsonl"] = Json,
		["yaml"] = Yaml, ["yml"] = Yaml,
		["toml"] = Ini, ["ini"] = Ini, ["cfg"] = Ini,
		["rb"] = Ruby, ["ruby"] = Ruby,
		["kt"] = Kotlin, ["kotlin"] = Kotlin,
		["swift"] = Swift,
		["tex"] = Tex, ["latex"] = Tex, ["bib"] = Tex,
		["dockerfile"] = Dockerfile,
	};

	sealed record Rules(Regex Pattern, HashSet<string> Keywords);

	/// <param name="comment">Comment pattern fragment.</param>
	/// <param name="keywords">Space-separated keyword list.</param>
	static Rules Make(string comment, string keywords, bool backticks = false)
	{
		// Quoted strings stop at a newline. The backtick form, used only for Go here, may span
		// lines.
		var strings = backticks
			? @"""(?:\\.|[^""\\\n])*""|'(?:\\.|[^'\\\n])*'|`[^`]*`"
			: @"""(?:\\.|[^""\\\n])*""|'(?:\\.|[^'\\\n])*'";

		// Order matters: a comment is tried before a string, so quotes inside a comment stay
		// comment. Numbers are tried before words. Words may contain $ and -, so "my-var" is one
		// token.
		var pattern = new Regex(
			$"(?<comment>{comment})|(?<string>{strings})" +
			@"|(?<number>\b\d[\d_]*(?:\.\d+)?(?:[eE][+-]?\d+)?\b|\b0x[0-9a-fA-F]+\b)" +
			@"|(?<word>[A-Za-z_$][\w$-]*)",
			Re);

		var keep = new HashSet<string>();
		// The set uses the default case-sensitive comparer, so Dockerfile's "FROM" matches and
		// "from" does not.
		foreach (var k in keywords.Split(' ', StringSplitOptions.RemoveEmptyEntries)) keep.Add(k);
		return new Rules(pattern, keep);
	}

	static List<CodeSpan> Tokenize(string code, Rules rules)
	{
		var classes = new string?[code.Length];

		// Matches never overlap, so each character is set at most once in this loop.
		foreach (Match m in rules.Pattern.Matches(code))
		{
			string? cls =
				m.Groups["comment"].Success ? "HlComment" :
				m.Groups["string"].Success ? "HlString" :
				m.Groups["number"].Success ? "HlNumber" :
				rules.Keywords.Contains(m.Value) ? "HlKeyword" : null;

			for (int i = m.Index; i < m.Index + m.Length; i++) classes[i] = cls;
		}

		if (rules == Tex)
		{
			// Tex's keyword list is empty. A command is coloured only if its backslash is still
			// unclassed, so commands inside comments stay comment.
			foreach (Match m in TexCommand().Matches(code))
				if (classes[m.Index] is null)
					for (int i = m.Index; i < m.Index + m.Length; i++) classes[i] = "HlKeyword";
		}

		var spans = new List<CodeSpan>();
		// Empty code gives an empty list, not one empty span.
		if (code.Length > 0) Emit(spans, code, classes);

		return spans;
	}

	[GeneratedRegex(@"\\[A-Za-z@]+")]
	private static partial Regex TexCommand();
}
