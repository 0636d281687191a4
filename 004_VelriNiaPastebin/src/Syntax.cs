/*
 * Builds a fixed, process-wide catalogue of syntax-highlighting codes, each paired with a display
 * name, and hands out one shared Syntax instance per code. Each code/name pair is declared as a
 * public static KeyValuePair field. The static constructor feeds those pairs through AddSyntax
 * into the static Syntaxes dictionary, keyed by code, and then rebuilds that dictionary in key
 * order. Callers never construct instances; they look them up with GetSyntaxByValue, which maps
 * null to Default and an unknown code to null, or with Parse, which throws for null or unknown
 * codes. Default is found by scanning for the entry whose display name equals DefaultLanguageName.
 * ToString yields the code, so a Syntax can be placed directly into a request string.
 */
namespace VelriNia.Pastebin
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The syntax.
    /// The values are from https://pastebin.com/api#11.
    /// </summary>
    public class Syntax
    {
        /// <summary>
        /// The code that identifies this syntax. It is also the dictionary key under which
        /// AddSyntax stores the instance and the text ToString returns, so for every instance built
        /// by AddSyntax these three strings are identical.
        /// </summary>
        private readonly string _value;
        /// <summary>
        /// Human-readable label shown for the syntax. It plays no part in lookup by code. Default
        /// is the only member that reads it, matching it case-insensitively against
        /// DefaultLanguageName.
        /// </summary>
        private readonly string _name;

        /// <summary>
        /// Display name that marks the fallback syntax. Being a const, it is usable in the _text
        /// initializer regardless of field order, and Default searches names for it. Giving a
        /// second registered entry this same name would make Default return whichever matching
        /// entry enumerates first.
        /// </summary>
        private const string DefaultLanguageName = "None";
        /// <summary>
        /// Each pair holds a code in Key and a display name in Value; note that the pair's Value
        /// becomes Syntax.Name, not Syntax.Value. Field names start with an underscore because an
        /// identifier cannot begin with a digit, as in 4cs. A pair is only inert data until
        /// InitializeSyntaxes passes it to AddSyntax.
        /// </summary>
        public static readonly KeyValuePair<string, string> _4cs = new KeyValuePair<string, string>("4cs", "4CS");
        public static readonly KeyValuePair<string, string> _6502acme = new KeyValuePair<string, string>("6502acme", "6502 ACME Cross Assembler");
        public static readonly KeyValuePair<string, string> _6502kickass = new KeyValuePair<string, string>("6502kickass", "6502 Kick Assembler");
        public static readonly KeyValuePair<string, string> _6502tasm = new KeyValuePair<string, string>("6502tasm", "6502 TASM/64TASS");
        public static readonly KeyValuePair<string, string> _abap = new KeyValuePair<string, string>("abap", "ABAP");
        public static readonly KeyValuePair<string, string> _actionscript = new KeyValuePair<string, string>("actionscript", "ActionScript");
        public static readonly KeyValuePair<string, string> _actionscript3 = new KeyValuePair<string, string>("actionscript3", "ActionScript 3");
        public static readonly KeyValuePair<string, string> _ada = new KeyValuePair<string, string>("ada", "Ada");
        public static readonly KeyValuePair<string, string> _aimms = new KeyValuePair<string, string>("aimms", "AIMMS");
        public static readonly KeyValuePair<string, string> _algol68 = new KeyValuePair<string, string>("algol68", "ALGOL 68");
        public static readonly KeyValuePair<string, string> _apache = new KeyValuePair<string, string>("apache", "Apache Log");
        public static readonly KeyValuePair<string, string> _applescript = new KeyValuePair<string, string>("applescript", "AppleScript");
        public static readonly KeyValuePair<string, string> _apt_sources = new KeyValuePair<string, string>("apt_sources", "APT Sources");
        public static readonly KeyValuePair<string, string> _arduino = new KeyValuePair<string, string>("arduino", "Arduino");
        public static readonly KeyValuePair<string, string> _arm = new KeyValuePair<string, string>("arm", "ARM");
        public static readonly KeyValuePair<string, string> _asm = new KeyValuePair<string, string>("asm", "ASM (NASM)");
        public static readonly KeyValuePair<string, string> _asp = new KeyValuePair<string, string>("asp", "ASP");
        public static readonly KeyValuePair<string, string> _asymptote = new KeyValuePair<string, string>("asymptote", "Asymptote");
        public static readonly KeyValuePair<string, string> _autoconf = new KeyValuePair<string, string>("autoconf", "autoconf");
        public static readonly KeyValuePair<string, string> _autohotkey = new KeyValuePair<string, string>("autohotkey", "Autohotkey");
        public static readonly KeyValuePair<string, string> _autoit = new KeyValuePair<string, string>("autoit", "AutoIt");
        public static readonly KeyValuePair<string, string> _avisynth = new KeyValuePair<string, string>("avisynth", "Avisynth");
        public static readonly KeyValuePair<string, string> _awk = new KeyValuePair<string, string>("awk", "Awk");
        public static readonly KeyValuePair<string, string> _bascomavr = new KeyValuePair<string, string>("bascomavr", "BASCOM AVR");
        public static readonly KeyValuePair<string, string> _bash = new KeyValuePair<string, string>("bash", "Bash");
        public static readonly KeyValuePair<string, string> _basic4gl = new KeyValuePair<string, string>("basic4gl", "Basic4GL");
        /// <summary>
        /// The code dos differs from the display name Batch. Lookups must pass dos, because the
        /// dictionary is keyed by the pair's Key and never by display name, so passing Batch
        /// returns null from GetSyntaxByValue.
        /// </summary>
        public static readonly KeyValuePair<string, string> _dos = new KeyValuePair<string, string>("dos", "Batch");
        public static readonly KeyValuePair<string, string> _bibtex = new KeyValuePair<string, string>("bibtex", "BibTeX");
        public static readonly KeyValuePair<string, string> _blitzbasic = new KeyValuePair<string, string>("blitzbasic", "Blitz Basic");
        public static readonly KeyValuePair<string, string> _b3d = new KeyValuePair<string, string>("b3d", "Blitz3D");
        public static readonly KeyValuePair<string, string> _bmx = new KeyValuePair<string, string>("bmx", "BlitzMax");
        public static readonly KeyValuePair<string, string> _bnf = new KeyValuePair<string, string>("bnf", "BNF");
        public static readonly KeyValuePair<string, string> _boo = new KeyValuePair<string, string>("boo", "BOO");
        public static readonly KeyValuePair<string, string> _bf = new KeyValuePair<string, string>("bf", "BrainFuck");
        public static readonly KeyValuePair<string, string> _c = new KeyValuePair<string, string>("c", "C");
        public static readonly KeyValuePair<string, string> _c_winapi = new KeyValuePair<string, string>("c_winapi", "C (WinAPI)");
        public static readonly KeyValuePair<string, string> _c_mac = new KeyValuePair<string, string>("c_mac", "C for Macs");
        public static readonly KeyValuePair<string, string> _cil = new KeyValuePair<string, string>("cil", "C Intermediate Language");
        /// <summary>
        /// Worked example of the mapping: GetSyntaxByValue("csharp") returns an instance whose
        /// Value and ToString are csharp and whose Name is C#. Passing C# or CSharp finds nothing,
        /// because only the exact code is a key.
        /// </summary>
        public static readonly KeyValuePair<string, string> _csharp = new KeyValuePair<string, string>("csharp", "C#");
        public static readonly KeyValuePair<string, string> _cpp = new KeyValuePair<string, string>("cpp", "C++");
        /// <summary>
        /// The code contains a hyphen, which an identifier cannot, so the field name uses an
        /// underscore instead. Lookups must pass cpp-winapi with the hyphen; cpp_winapi is not a
        /// registered code and yields null or an exception depending on which lookup is used.
        /// </summary>
        public static readonly KeyValuePair<string, string> _cpp_winapi = new KeyValuePair<string, string>("cpp-winapi", "C++ (WinAPI)");
        public static readonly KeyValuePair<string, string> _cpp_qt = new KeyValuePair<string, string>("cpp-qt", "C++ (with Qt extensions)");
        public static readonly KeyValuePair<string, string> _c_loadrunner = new KeyValuePair<string, string>("c_loadrunner", "C: Loadrunner");
        public static readonly KeyValuePair<string, string> _caddcl = new KeyValuePair<string, string>("caddcl", "CAD DCL");
        public static readonly KeyValuePair<string, string> _cadlisp = new KeyValuePair<string, string>("cadlisp", "CAD Lisp");
        public static readonly KeyValuePair<string, string> _ceylon = new KeyValuePair<string, string>("ceylon", "Ceylon");
        public static readonly KeyValuePair<string, string> _cfdg = new KeyValuePair<string, string>("cfdg", "CFDG");
        public static readonly KeyValuePair<string, string> _chaiscript = new KeyValuePair<string, string>("chaiscript", "ChaiScript");
        public static readonly KeyValuePair<string, string> _chapel = new KeyValuePair<string, string>("chapel", "Chapel");
        public static readonly KeyValuePair<string, string> _clojure = new KeyValuePair<string, string>("clojure", "Clojure");
        public static readonly KeyValuePair<string, string> _klonec = new KeyValuePair<string, string>("klonec", "Clone C");
        public static readonly KeyValuePair<string, string> _klonecpp = new KeyValuePair<string, string>("klonecpp", "Clone C++");
        public static readonly KeyValuePair<string, string> _cmake = new KeyValuePair<string, string>("cmake", "CMake");
        public static readonly KeyValuePair<string, string> _cobol = new KeyValuePair<string, string>("cobol", "COBOL");
        public static readonly KeyValuePair<string, string> _coffeescript = new KeyValuePair<string, string>("coffeescript", "CoffeeScript");
        public static readonly KeyValuePair<string, string> _cfm = new KeyValuePair<string, string>("cfm", "ColdFusion");
        public static readonly KeyValuePair<string, string> _css = new KeyValuePair<string, string>("css", "CSS");
        public static readonly KeyValuePair<string, string> _cuesheet = new KeyValuePair<string, string>("cuesheet", "Cuesheet");
        public static readonly KeyValuePair<string, string> _d = new KeyValuePair<string, string>("d", "D");
        public static readonly KeyValuePair<string, string> _dart = new KeyValuePair<string, string>("dart", "Dart");
        public static readonly KeyValuePair<string, string> _dcl = new KeyValuePair<string, string>("dcl", "DCL");
        public static readonly KeyValuePair<string, string> _dcpu16 = new KeyValuePair<string, string>("dcpu16", "DCPU-16");
        public static readonly KeyValuePair<string, string> _dcs = new KeyValuePair<string, string>("dcs", "DCS");
        public static readonly KeyValuePair<string, string> _delphi = new KeyValuePair<string, string>("delphi", "Delphi");
        public static readonly KeyValuePair<string, string> _oxygene = new KeyValuePair<string, string>("oxygene", "Delphi Prism (Oxygene)");
        public static readonly KeyValuePair<string, string> _diff = new KeyValuePair<string, string>("diff", "Diff");
        public static readonly KeyValuePair<string, string> _div = new KeyValuePair<string, string>("div", "DIV");
        public static readonly KeyValuePair<string, string> _dot = new KeyValuePair<string, string>("dot", "DOT");
        public static readonly KeyValuePair<string, string> _e = new KeyValuePair<string, string>("e", "E");
        public static readonly KeyValuePair<string, string> _ezt = new KeyValuePair<string, string>("ezt", "Easytrieve");
        public static readonly KeyValuePair<string, string> _ecmascript = new KeyValuePair<string, string>("ecmascript", "ECMAScript");
        public static readonly KeyValuePair<string, string> _eiffel = new KeyValuePair<string, string>("eiffel", "Eiffel");
        public static readonly KeyValuePair<string, string> _email = new KeyValuePair<string, string>("email", "Email");
        public static readonly KeyValuePair<string, string> _epc = new KeyValuePair<string, string>("epc", "EPC");
        public static readonly KeyValuePair<string, string> _erlang = new KeyValuePair<string, string>("erlang", "Erlang");
        public static readonly KeyValuePair<string, string> _euphoria = new KeyValuePair<string, string>("euphoria", "Euphoria");
        public static readonly KeyValuePair<string, string> _fsharp = new KeyValuePair<string, string>("fsharp", "F#");
        public static readonly KeyValuePair<string, string> _falcon = new KeyValuePair<string, string>("falcon", "Falcon");
        public static readonly KeyValuePair<string, string> _filemaker = new KeyValuePair<string, string>("filemaker", "Filemaker");
        public static readonly KeyValuePair<string, string> _fo = new KeyValuePair<string, string>("fo", "FO Language");
        public static readonly KeyValuePair<string, string> _f1 = new KeyValuePair<string, string>("f1", "Formula One");
        public static readonly KeyValuePair<string, string> _fortran = new KeyValuePair<string, string>("fortran", "Fortran");
        public static readonly KeyValuePair<string, string> _freebasic = new KeyValuePair<string, string>("freebasic", "FreeBasic");
        public static readonly KeyValuePair<string, string> _freeswitch = new KeyValuePair<string, string>("freeswitch", "FreeSWITCH");
        public static readonly KeyValuePair<string, string> _gambas = new KeyValuePair<string, string>("gambas", "gambas");
        public static readonly KeyValuePair<string, string> _gml = new KeyValuePair<string, string>("gml", "Game Maker");
        public static readonly KeyValuePair<string, string> _gdb = new KeyValuePair<string, string>("gdb", "GDB");
        public static readonly KeyValuePair<string, string> _genero = new KeyValuePair<string, string>("genero", "Genero");
        public static readonly KeyValuePair<string, string> _genie = new KeyValuePair<string, string>("genie", "Genie");
        public static readonly KeyValuePair<string, string> _gettext = new KeyValuePair<string, string>("gettext", "GetText");
        /// <summary>
        /// Short codes such as c, d, e, j, q, go and io are complete keys in their own right.
        /// Lookup has no prefix or partial matching, so go only ever matches the exact string go.
        /// </summary>
        public static readonly KeyValuePair<string, string> _go = new KeyValuePair<string, string>("go", "Go");
        public static readonly KeyValuePair<string, string> _groovy = new KeyValuePair<string, string>("groovy", "Groovy");
        public static readonly KeyValuePair<string, string> _gwbasic = new KeyValuePair<string, string>("gwbasic", "GwBasic");
        public static readonly KeyValuePair<string, string> _haskell = new KeyValuePair<string, string>("haskell", "Haskell");
        public static readonly KeyValuePair<string, string> _haxe = new KeyValuePair<string, string>("haxe", "Haxe");
        public static readonly KeyValuePair<string, string> _hicest = new KeyValuePair<string, string>("hicest", "HicEst");
        public static readonly KeyValuePair<string, string> _hq9plus = new KeyValuePair<string, string>("hq9plus", "HQ9 Plus");
        /// <summary>
        /// Display name HTML belongs to code html4strict, and html on its own is not a registered
        /// code. GetSyntaxByValue("html") therefore returns null and Parse("html") throws; callers
        /// must use html4strict or html5.
        /// </summary>
        public static readonly KeyValuePair<string, string> _html4strict = new KeyValuePair<string, string>("html4strict", "HTML");
        public static readonly KeyValuePair<string, string> _html5 = new KeyValuePair<string, string>("html5", "HTML 5");
        public static readonly KeyValuePair<string, string> _icon = new KeyValuePair<string, string>("icon", "IDL");
        public static readonly KeyValuePair<string, string> _ini = new KeyValuePair<string, string>("ini", " INI file");
        public static readonly KeyValuePair<string, string> _inno = new KeyValuePair<string, string>("inno", "Inno Script");
        public static readonly KeyValuePair<string, string> _intercal = new KeyValuePair<string, string>("intercal", "INTERCAL");
        public static readonly KeyValuePair<string, string> _io = new KeyValuePair<string, string>("io", "IO");
        public static readonly KeyValuePair<string, string> _ispfpanel = new KeyValuePair<string, string>("ispfpanel", "ISPF Panel Definition");
        public static readonly KeyValuePair<string, string> _j = new KeyValuePair<string, string>("j", "J");
        public static readonly KeyValuePair<string, string> _java = new KeyValuePair<string, string>("java", "Java");
        public static readonly KeyValuePair<string, string> _java5 = new KeyValuePair<string, string>("java5", "Java 5");
        public static readonly KeyValuePair<string, string> _javascript = new KeyValuePair<string, string>("javascript", "JavaScript");
        public static readonly KeyValuePair<string, string> _jcl = new KeyValuePair<string, string>("jcl", "JCL");
        public static readonly KeyValuePair<string, string> _jquery = new KeyValuePair<string, string>("jquery", "jQuery");
        public static readonly KeyValuePair<string, string> _json = new KeyValuePair<string, string>("json", "JSON");
        public static readonly KeyValuePair<string, string> _julia = new KeyValuePair<string, string>("julia", "Julia");
        public static readonly KeyValuePair<string, string> _kixtart = new KeyValuePair<string, string>("kixtart", "KiXtart");
        public static readonly KeyValuePair<string, string> _kotlin = new KeyValuePair<string, string>("kotlin", "Kotlin");
        public static readonly KeyValuePair<string, string> _latex = new KeyValuePair<string, string>("latex", "Latex");
        public static readonly KeyValuePair<string, string> _ldif = new KeyValuePair<string, string>("ldif", "LDIF");
        public static readonly KeyValuePair<string, string> _lb = new KeyValuePair<string, string>("lb", "Liberty BASIC");
        public static readonly KeyValuePair<string, string> _lsl2 = new KeyValuePair<string, string>("lsl2", "Linden Scripting");
        public static readonly KeyValuePair<string, string> _lisp = new KeyValuePair<string, string>("lisp", "Lisp");
        public static readonly KeyValuePair<string, string> _llvm = new KeyValuePair<string, string>("llvm", "LLVM");
        public static readonly KeyValuePair<string, string> _locobasic = new KeyValuePair<string, string>("locobasic", "Loco Basic");
        public static readonly KeyValuePair<string, string> _logtalk = new KeyValuePair<string, string>("logtalk", "Logtalk");
        public static readonly KeyValuePair<string, string> _lolcode = new KeyValuePair<string, string>("lolcode", " LOL Code");
        public static readonly KeyValuePair<string, string> _lotusformulas = new KeyValuePair<string, string>("lotusformulas", "Lotus Formulas");
        public static readonly KeyValuePair<string, string> _lotusscript = new KeyValuePair<string, string>("lotusscript", "Lotus Script");
        public static readonly KeyValuePair<string, string> _lscript = new KeyValuePair<string, string>("lscript", "LScript");
        public static readonly KeyValuePair<string, string> _lua = new KeyValuePair<string, string>("lua", "Lua");
        public static readonly KeyValuePair<string, string> _m68k = new KeyValuePair<string, string>("m68k", "M68000 Assembler");
        public static readonly KeyValuePair<string, string> _magiksf = new KeyValuePair<string, string>("magiksf", "MagikSF");
        public static readonly KeyValuePair<string, string> _make = new KeyValuePair<string, string>("make", "Make");
        public static readonly KeyValuePair<string, string> _mapbasic = new KeyValuePair<string, string>("mapbasic", "MapBasic");
        public static readonly KeyValuePair<string, string> _markdown = new KeyValuePair<string, string>("markdown", "Markdown");
        public static readonly KeyValuePair<string, string> _matlab = new KeyValuePair<string, string>("matlab", "MatLab");
        public static readonly KeyValuePair<string, string> _mirc = new KeyValuePair<string, string>("mirc", "mIRC");
        public static readonly KeyValuePair<string, string> _mmix = new KeyValuePair<string, string>("mmix", "MIX Assembler");
        public static readonly KeyValuePair<string, string> _modula2 = new KeyValuePair<string, string>("modula2", "Modula 2");
        public static readonly KeyValuePair<string, string> _modula3 = new KeyValuePair<string, string>("modula3", "Modula 3");
        public static readonly KeyValuePair<string, string> _68000devpac = new KeyValuePair<string, string>("68000devpac", "Motorola 68000 HiSoft Dev");
        public static readonly KeyValuePair<string, string> _mpasm = new KeyValuePair<string, string>("mpasm", "MPASM");
        public static readonly KeyValuePair<string, string> _mxml = new KeyValuePair<string, string>("mxml", "MXML");
        public static readonly KeyValuePair<string, string> _mysql = new KeyValuePair<string, string>("mysql", "MySQL");
        public static readonly KeyValuePair<string, string> _nagios = new KeyValuePair<string, string>("nagios", "Nagios");
        public static readonly KeyValuePair<string, string> _netrexx = new KeyValuePair<string, string>("netrexx", "NetRexx");
        public static readonly KeyValuePair<string, string> _newlisp = new KeyValuePair<string, string>("newlisp", "newLISP");
        public static readonly KeyValuePair<string, string> _nginx = new KeyValuePair<string, string>("nginx", "Nginx");
        public static readonly KeyValuePair<string, string> _nim = new KeyValuePair<string, string>("nim", "Nim");
        /// <summary>
        /// The only pair whose display name comes from DefaultLanguageName, which is what lets
        /// Default find it, so Default.Value is text. Changing this display name without changing
        /// the constant would make every call to Default throw InvalidOperationException.
        /// </summary>
        public static readonly KeyValuePair<string, string> _text = new KeyValuePair<string, string>("text", DefaultLanguageName);
        public static readonly KeyValuePair<string, string> _nsis = new KeyValuePair<string, string>("nsis", "NullSoft Installer");
        public static readonly KeyValuePair<string, string> _oberon2 = new KeyValuePair<string, string>("oberon2", "Oberon 2");
        public static readonly KeyValuePair<string, string> _objeck = new KeyValuePair<string, string>("objeck", "Objeck Programming Language");
        public static readonly KeyValuePair<string, string> _objc = new KeyValuePair<string, string>("objc", "Objective C");
        public static readonly KeyValuePair<string, string> _ocaml_brief = new KeyValuePair<string, string>("ocaml-brief", "OCalm Brief");
        public static readonly KeyValuePair<string, string> _ocaml = new KeyValuePair<string, string>("ocaml", "OCaml");
        public static readonly KeyValuePair<string, string> _octave = new KeyValuePair<string, string>("octave", "Octave");
        public static readonly KeyValuePair<string, string> _oorexx = new KeyValuePair<string, string>("oorexx", "Open Object Rexx");
        public static readonly KeyValuePair<string, string> _pf = new KeyValuePair<string, string>("pf", "OpenBSD PACKET FILTER");
        public static readonly KeyValuePair<string, string> _glsl = new KeyValuePair<string, string>("glsl", "OpenGL Shading");
        public static readonly KeyValuePair<string, string> _oobas = new KeyValuePair<string, string>("oobas", "Openoffice BASIC");
        public static readonly KeyValuePair<string, string> _oracle11 = new KeyValuePair<string, string>("oracle11", "Oracle 11");
        public static readonly KeyValuePair<string, string> _oracle8 = new KeyValuePair<string, string>("oracle8", "Oracle 8");
        public static readonly KeyValuePair<string, string> _oz = new KeyValuePair<string, string>("oz", "Oz");
        public static readonly KeyValuePair<string, string> _parasail = new KeyValuePair<string, string>("parasail", "ParaSail");
        public static readonly KeyValuePair<string, string> _parigp = new KeyValuePair<string, string>("parigp", "PARI/GP");
        public static readonly KeyValuePair<string, string> _pascal = new KeyValuePair<string, string>("pascal", "Pascal");
        public static readonly KeyValuePair<string, string> _pawn = new KeyValuePair<string, string>("pawn", "Pawn");
        public static readonly KeyValuePair<string, string> _pcre = new KeyValuePair<string, string>("pcre", "PCRE");
        public static readonly KeyValuePair<string, string> _per = new KeyValuePair<string, string>("per", "Per");
        public static readonly KeyValuePair<string, string> _perl = new KeyValuePair<string, string>("perl", "Perl");
        public static readonly KeyValuePair<string, string> _perl6 = new KeyValuePair<string, string>("perl6", "Perl 6");
        public static readonly KeyValuePair<string, string> _php = new KeyValuePair<string, string>("php", "PHP");
        public static readonly KeyValuePair<string, string> _php_brief = new KeyValuePair<string, string>("php-brief", "PHP Brief");
        public static readonly KeyValuePair<string, string> _pic16 = new KeyValuePair<string, string>("pic16", "Pic 16");
        public static readonly KeyValuePair<string, string> _pike = new KeyValuePair<string, string>("pike", "Pike");
        public static readonly KeyValuePair<string, string> _pixelbender = new KeyValuePair<string, string>("pixelbender", "Pixel Bender");
        public static readonly KeyValuePair<string, string> _pli = new KeyValuePair<string, string>("pli", "PL/I");
        public static readonly KeyValuePair<string, string> _plsql = new KeyValuePair<string, string>("plsql", "PL/SQL");
        public static readonly KeyValuePair<string, string> _postgresql = new KeyValuePair<string, string>("postgresql", "PostgreSQL");
        public static readonly KeyValuePair<string, string> _postscript = new KeyValuePair<string, string>("postscript", "PostScript");
        public static readonly KeyValuePair<string, string> _povray = new KeyValuePair<string, string>("povray", "POV-Ray");
        public static readonly KeyValuePair<string, string> _powerbuilder = new KeyValuePair<string, string>("powerbuilder", "PowerBuilder");
        public static readonly KeyValuePair<string, string> _powershell = new KeyValuePair<string, string>("powershell", "PowerShell");
        public static readonly KeyValuePair<string, string> _proftpd = new KeyValuePair<string, string>("proftpd", "ProFTPd");
        public static readonly KeyValuePair<string, string> _progress = new KeyValuePair<string, string>("progress", "Progress");
        public static readonly KeyValuePair<string, string> _prolog = new KeyValuePair<string, string>("prolog", "Prolog");
        public static readonly KeyValuePair<string, string> _properties = new KeyValuePair<string, string>("properties", "Properties");
        public static readonly KeyValuePair<string, string> _providex = new KeyValuePair<string, string>("providex", "ProvideX");
        public static readonly KeyValuePair<string, string> _puppet = new KeyValuePair<string, string>("puppet", "Puppet");
        public static readonly KeyValuePair<string, string> _purebasic = new KeyValuePair<string, string>("purebasic", "PureBasic");
        public static readonly KeyValuePair<string, string> _pycon = new KeyValuePair<string, string>("pycon", "PyCon");
        public static readonly KeyValuePair<string, string> _python = new KeyValuePair<string, string>("python", "Python");
        public static readonly KeyValuePair<string, string> _pys60 = new KeyValuePair<string, string>("pys60", "Python for S60");
        public static readonly KeyValuePair<string, string> _q = new KeyValuePair<string, string>("q", "q/kdb+");
        public static readonly KeyValuePair<string, string> _qbasic = new KeyValuePair<string, string>("qbasic", "QBasic");
        public static readonly KeyValuePair<string, string> _qml = new KeyValuePair<string, string>("qml", "QML");
        /// <summary>
        /// Code rsplus is shown as R, and no key r exists. Keys are compared exactly with the
        /// default case-sensitive string comparer, so R and r both miss; only rsplus finds this
        /// entry.
        /// </summary>
        public static readonly KeyValuePair<string, string> _rsplus = new KeyValuePair<string, string>("rsplus", "R");
        public static readonly KeyValuePair<string, string> _racket = new KeyValuePair<string, string>("racket", "Racket");
        public static readonly KeyValuePair<string, string> _rails = new KeyValuePair<string, string>("rails", "Rails");
        public static readonly KeyValuePair<string, string> _rbs = new KeyValuePair<string, string>("rbs", "RBScript");
        public static readonly KeyValuePair<string, string> _rebol = new KeyValuePair<string, string>("rebol", "REBOL");
        public static readonly KeyValuePair<string, string> _reg = new KeyValuePair<string, string>("reg", "REG");
        public static readonly KeyValuePair<string, string> _rexx = new KeyValuePair<string, string>("rexx", "Rexx");
        public static readonly KeyValuePair<string, string> _robots = new KeyValuePair<string, string>("robots", "Robots");
        public static readonly KeyValuePair<string, string> _rpmspec = new KeyValuePair<string, string>("rpmspec", "RPM Spec");
        public static readonly KeyValuePair<string, string> _ruby = new KeyValuePair<string, string>("ruby", "Ruby");
        public static readonly KeyValuePair<string, string> _gnuplot = new KeyValuePair<string, string>("gnuplot", "Ruby Gnuplot");
        public static readonly KeyValuePair<string, string> _rust = new KeyValuePair<string, string>("rust", "Rust");
        public static readonly KeyValuePair<string, string> _sas = new KeyValuePair<string, string>("sas", "SAS");
        public static readonly KeyValuePair<string, string> _scala = new KeyValuePair<string, string>("scala", "Scala");
        public static readonly KeyValuePair<string, string> _scheme = new KeyValuePair<string, string>("scheme", "Scheme");
        public static readonly KeyValuePair<string, string> _scilab = new KeyValuePair<string, string>("scilab", "Scilab");
        public static readonly KeyValuePair<string, string> _scl = new KeyValuePair<string, string>("scl", "SCL");
        public static readonly KeyValuePair<string, string> _sdlbasic = new KeyValuePair<string, string>("sdlbasic", "SdlBasic");
        public static readonly KeyValuePair<string, string> _smalltalk = new KeyValuePair<string, string>("smalltalk", "Smalltalk");
        public static readonly KeyValuePair<string, string> _smarty = new KeyValuePair<string, string>("smarty", "Smarty");
        public static readonly KeyValuePair<string, string> _spark = new KeyValuePair<string, string>("spark", "SPARK");
        public static readonly KeyValuePair<string, string> _sparql = new KeyValuePair<string, string>("sparql", "SPARQL");
        public static readonly KeyValuePair<string, string> _sqf = new KeyValuePair<string, string>("sqf", "SQF");
        public static readonly KeyValuePair<string, string> _sql = new KeyValuePair<string, string>("sql", "SQL");
        public static readonly KeyValuePair<string, string> _standardml = new KeyValuePair<string, string>("standardml", "StandardML");
        public static readonly KeyValuePair<string, string> _stonescript = new KeyValuePair<string, string>("stonescript", "StoneScript");
        public static readonly KeyValuePair<string, string> _sclang = new KeyValuePair<string, string>("sclang", "SuperCollider");
        public static readonly KeyValuePair<string, string> _swift = new KeyValuePair<string, string>("swift", "Swift");
        public static readonly KeyValuePair<string, string> _systemverilog = new KeyValuePair<string, string>("systemverilog", "SystemVerilog");
        public static readonly KeyValuePair<string, string> _tsql = new KeyValuePair<string, string>("tsql", "T-SQL");
        public static readonly KeyValuePair<string, string> _tcl = new KeyValuePair<string, string>("tcl", "TCL");
        public static readonly KeyValuePair<string, string> _teraterm = new KeyValuePair<string, string>("teraterm", "Tera Term");
        public static readonly KeyValuePair<string, string> _thinbasic = new KeyValuePair<string, string>("thinbasic", "thinBasic");
        public static readonly KeyValuePair<string, string> _typoscript = new KeyValuePair<string, string>("typoscript", "TypoScript");
        public static readonly KeyValuePair<string, string> _unicon = new KeyValuePair<string, string>("unicon", "Unicon");
        public static readonly KeyValuePair<string, string> _uscript = new KeyValuePair<string, string>("uscript", "UnrealScript");
        public static readonly KeyValuePair<string, string> _upc = new KeyValuePair<string, string>("upc", "UPC");
        public static readonly KeyValuePair<string, string> _urbi = new KeyValuePair<string, string>("urbi", "Urbi");
        public static readonly KeyValuePair<string, string> _vala = new KeyValuePair<string, string>("vala", "Vala");
        public static readonly KeyValuePair<string, string> _vbnet = new KeyValuePair<string, string>("vbnet", "VB.NET");
        public static readonly KeyValuePair<string, string> _vbscript = new KeyValuePair<string, string>("vbscript", "VBScript");
        public static readonly KeyValuePair<string, string> _vedit = new KeyValuePair<string, string>("vedit", "Vedit");
        public static readonly KeyValuePair<string, string> _verilog = new KeyValuePair<string, string>("verilog", "VeriLog");
        public static readonly KeyValuePair<string, string> _vhdl = new KeyValuePair<string, string>("vhdl", "VHDL");
        public static readonly KeyValuePair<string, string> _vim = new KeyValuePair<string, string>("vim", "VIM");
        public static readonly KeyValuePair<string, string> _visualprolog = new KeyValuePair<string, string>("visualprolog", "Visual Pro Log");
        public static readonly KeyValuePair<string, string> _vb = new KeyValuePair<string, string>("vb", "VisualBasic");
        public static readonly KeyValuePair<string, string> _visualfoxpro = new KeyValuePair<string, string>("visualfoxpro", "VisualFoxPro");
        public static readonly KeyValuePair<string, string> _whitespace = new KeyValuePair<string, string>("whitespace", "WhiteSpace");
        public static readonly KeyValuePair<string, string> _whois = new KeyValuePair<string, string>("whois", "WHOIS");
        public static readonly KeyValuePair<string, string> _winbatch = new KeyValuePair<string, string>("winbatch", "Winbatch");
        public static readonly KeyValuePair<string, string> _xbasic = new KeyValuePair<string, string>("xbasic", "XBasic");
        public static readonly KeyValuePair<string, string> _xml = new KeyValuePair<string, string>("xml", "XML");
        public static readonly KeyValuePair<string, string> _xorg_conf = new KeyValuePair<string, string>("xorg_conf", "Xorg Config");
        public static readonly KeyValuePair<string, string> _xpp = new KeyValuePair<string, string>("xpp", "XPP");
        public static readonly KeyValuePair<string, string> _yaml = new KeyValuePair<string, string>("yaml", "YAML");
        public static readonly KeyValuePair<string, string> _z80 = new KeyValuePair<string, string>("z80", "Z80 Assembler");
        /// <summary>
        /// Last declared pair. Declaration order has no effect on the final order of Syntaxes,
        /// since InitializeSyntaxes re-sorts by code after registering everything.
        /// </summary>
        public static readonly KeyValuePair<string, string> _zxbasic = new KeyValuePair<string, string>("zxbasic", "ZXBasic");

        /// <summary>
        /// The runtime runs this once, before the first access to any static member. All static
        /// field initializers above have already run in textual order, so every KeyValuePair field
        /// is populated when InitializeSyntaxes reads it. If InitializeSyntaxes throws, for example
        /// on a duplicate code, the type becomes unusable and every later access raises
        /// TypeInitializationException.
        /// </summary>
        static Syntax()
        {
            // Eager population here means Syntaxes is never null by the time All, Default,
            // GetSyntaxByValue, Parse or TryParse run.
            Syntax.InitializeSyntaxes();
        }

        /// <summary>
        /// Private, so the only instances are those AddSyntax creates during static initialization,
        /// one per code. Equals is not overridden, so two Syntax references compare equal only when
        /// they are the same object, which is the case for two lookups of the same code.
        /// </summary>
        private Syntax(string value, string name)
        {
            // Stored without validation; the shown callers only ever pass the literal pairs
            // declared above, so neither argument is null for them.
            this._value = value;
            this._name = name;
        }

        #region Properties

        /// <summary>
        /// The code-to-instance map shared by every static member. The private setter is assigned
        /// twice during initialization: first an empty dictionary that AddSyntax fills, then the
        /// sorted copy, so code outside the class only sees the final map. Keys use the default
        /// comparer, so csharp matches and CSharp does not.
        /// </summary>
        public static Dictionary<string, Syntax> Syntaxes { get; private set; }

        /// <summary>
        /// Alle erstellten Syntaxe
        /// </summary>
        public static IEnumerable<Syntax> All
        {
            get
            {
                // Returns the values view of the current dictionary rather than a copy. It
                // enumerates in the dictionary's own order and reflects whatever Syntaxes holds
                // each time it is enumerated.
                return  Syntax.Syntaxes.Values;
            }
        }

        /// <summary>
        /// Standard Syntax
        /// </summary>
        public static Syntax Default
        {
            get
            {
                // Performs a linear scan over All on every call instead of caching the result,
                // using an ordinal case-insensitive comparison, so a name of none or NONE would
                // also match. With the declared data it returns the instance for code text. First
                // throws InvalidOperationException when nothing matches; GetSyntaxByValue and
                // TryParse both call this, so that failure would surface there as well.
                return  Syntax.All.First(i => i._name.Equals(DefaultLanguageName, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// Pass this value, not Name, back to GetSyntaxByValue or Parse to get the same instance
        /// again. For any registered instance x, Parse(x.Value) returns x itself.
        /// </summary>
        public string Value
        {
            get
            {
                // Same string as ToString and as the instance's key in Syntaxes.
                return  this._value;
            }
        }

        /// <summary>
        /// Display label only; no member maps a name back to an instance except the Default scan.
        /// For example _csharp yields Name C#, but it must be looked up by its code csharp.
        /// </summary>
        public string Name
        {
            get
            {
                return  this._name;
            }
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Lenient lookup with three outcomes. A null or omitted argument returns Default (code
        /// text), a registered code returns its shared instance, and any other string returns null
        /// instead of throwing, so callers must check the result. Examples: GetSyntaxByValue()
        /// gives the text syntax, GetSyntaxByValue("python") gives Python, and
        /// GetSyntaxByValue("Python") gives null because the case differs.
        /// </summary>
        public static Syntax GetSyntaxByValue(string syntaxValue = null)
        {
            // Checked before ContainsKey, because Dictionary.ContainsKey throws
            // ArgumentNullException for a null key. This test also turns the parameter's default
            // value into the Default syntax.
            if (syntaxValue == null)
            {
                return Syntax.Default;
            }

            // ContainsKey followed by the indexer costs two hash lookups. The check is what keeps
            // the indexer from throwing KeyNotFoundException for an unknown code.
            if (Syntax.Syntaxes.ContainsKey(syntaxValue))
            {
                return Syntax.Syntaxes[syntaxValue];
            }

            // Unknown codes end here, including codes that differ from a registered one only in
            // letter case or by a hyphen versus an underscore.
            return null;
        }

        /// <summary>
        /// Strict counterpart of GetSyntaxByValue: it succeeds only for a registered code and
        /// throws ArgumentException otherwise. A null argument is rejected rather than mapped to
        /// Default, because TryParse reports false for null. For example, Parse("bash") returns the
        /// Bash instance, while Parse(null) and Parse("Bash") both throw.
        /// </summary>
        public static Syntax Parse(string syntaxValue)
        {
            Syntax syntax;
            // On failure TryParse writes Default into syntax. That value is discarded here because
            // the method throws instead of returning it.
            if (!Syntax.TryParse(syntaxValue, out syntax))
            {
                // The message embeds the rejected value. String concatenation treats null as
                // empty, so Parse(null) still builds a message and throws ArgumentException rather
                // than NullReferenceException.
                throw new ArgumentException("The argument is not valid ['syntaxValue' - " + syntaxValue + "]");
            }

            // Reached only when TryParse returned true, so this is the shared instance stored
            // under syntaxValue, never the Default fallback.
            return syntax;
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Builds the catalogue in three steps that must run in this order: create an empty
        /// dictionary, add every declared pair through AddSyntax, then replace the dictionary with
        /// a key-sorted copy. Only the static constructor calls it. A second run would create new
        /// instances, so references obtained earlier would no longer be the objects stored in
        /// Syntaxes.
        /// </summary>
        private static void InitializeSyntaxes()
        {
            // Must be assigned before the first AddSyntax call. AddSyntax adds to Syntaxes
            // directly and would throw NullReferenceException while the property is still null.
            Syntax.Syntaxes = new Dictionary<string, Syntax>();

            // Registration follows field declaration order, one call per declared pair. Insertion
            // order does not affect the result, since the dictionary is re-sorted afterwards.
            // Adding a code that is already present throws ArgumentException from Dictionary.Add
            // and aborts type initialization, so codes must be unique. A declared pair that is not
            // passed here still exists as a field, but it cannot be looked up and appears in
            // neither All nor Syntaxes.
            Syntax.AddSyntax(Syntax._4cs);
            Syntax.AddSyntax(Syntax._6502acme);
            Syntax.AddSyntax(Syntax._6502kickass);
            Syntax.AddSyntax(Syntax._6502tasm);
            Syntax.AddSyntax(Syntax._abap);
            Syntax.AddSyntax(Syntax._actionscript);
            Syntax.AddSyntax(Syntax._actionscript3);
            Syntax.AddSyntax(Syntax._ada);
            Syntax.AddSyntax(Syntax._aimms);
            Syntax.AddSyntax(Syntax._algol68);
            Syntax.AddSyntax(Syntax._apache);
            Syntax.AddSyntax(Syntax._applescript);
            Syntax.AddSyntax(Syntax._apt_sources);
            Syntax.AddSyntax(Syntax._arduino);
            Syntax.AddSyntax(Syntax._arm);
            Syntax.AddSyntax(Syntax._asm);
            Syntax.AddSyntax(Syntax._asp);
            Syntax.AddSyntax(Syntax._asymptote);
            Syntax.AddSyntax(Syntax._autoconf);
            Syntax.AddSyntax(Syntax._autohotkey);
            Syntax.AddSyntax(Syntax._autoit);
            Syntax.AddSyntax(Syntax._avisynth);
            Syntax.AddSyntax(Syntax._awk);
            Syntax.AddSyntax(Syntax._bascomavr);
            Syntax.AddSyntax(Syntax._bash);
            Syntax.AddSyntax(Syntax._basic4gl);
            Syntax.AddSyntax(Syntax._dos);
            Syntax.AddSyntax(Syntax._bibtex);
            Syntax.AddSyntax(Syntax._blitzbasic);
            Syntax.AddSyntax(Syntax._b3d);
            Syntax.AddSyntax(Syntax._bmx);
            Syntax.AddSyntax(Syntax._bnf);
            Syntax.AddSyntax(Syntax._boo);
            Syntax.AddSyntax(Syntax._bf);
            Syntax.AddSyntax(Syntax._c);
            Syntax.AddSyntax(Syntax._c_winapi);
            Syntax.AddSyntax(Syntax._c_mac);
            Syntax.AddSyntax(Syntax._cil);
            Syntax.AddSyntax(Syntax._csharp);
            Syntax.AddSyntax(Syntax._cpp);
            Syntax.AddSyntax(Syntax._cpp_winapi);
            Syntax.AddSyntax(Syntax._cpp_qt);
            Syntax.AddSyntax(Syntax._c_loadrunner);
            Syntax.AddSyntax(Syntax._caddcl);
            Syntax.AddSyntax(Syntax._cadlisp);
            Syntax.AddSyntax(Syntax._ceylon);
            Syntax.AddSyntax(Syntax._cfdg);
            Syntax.AddSyntax(Syntax._chaiscript);
            Syntax.AddSyntax(Syntax._chapel);
            Syntax.AddSyntax(Syntax._clojure);
            Syntax.AddSyntax(Syntax._klonec);
            Syntax.AddSyntax(Syntax._klonecpp);
            Syntax.AddSyntax(Syntax._cmake);
            Syntax.AddSyntax(Syntax._cobol);
            Syntax.AddSyntax(Syntax._coffeescript);
            Syntax.AddSyntax(Syntax._cfm);
            Syntax.AddSyntax(Syntax._css);
            Syntax.AddSyntax(Syntax._cuesheet);
            Syntax.AddSyntax(Syntax._d);
            Syntax.AddSyntax(Syntax._dart);
            Syntax.AddSyntax(Syntax._dcl);
            Syntax.AddSyntax(Syntax._dcpu16);
            Syntax.AddSyntax(Syntax._dcs);
            Syntax.AddSyntax(Syntax._delphi);
            Syntax.AddSyntax(Syntax._oxygene);
            Syntax.AddSyntax(Syntax._diff);
            Syntax.AddSyntax(Syntax._div);
            Syntax.AddSyntax(Syntax._dot);
            Syntax.AddSyntax(Syntax._e);
            Syntax.AddSyntax(Syntax._ezt);
            Syntax.AddSyntax(Syntax._ecmascript);
            Syntax.AddSyntax(Syntax._eiffel);
            Syntax.AddSyntax(Syntax._email);
            Syntax.AddSyntax(Syntax._epc);
            Syntax.AddSyntax(Syntax._erlang);
            Syntax.AddSyntax(Syntax._euphoria);
            Syntax.AddSyntax(Syntax._fsharp);
            Syntax.AddSyntax(Syntax._falcon);
            Syntax.AddSyntax(Syntax._filemaker);
            Syntax.AddSyntax(Syntax._fo);
            Syntax.AddSyntax(Syntax._f1);
            Syntax.AddSyntax(Syntax._fortran);
            Syntax.AddSyntax(Syntax._freebasic);
            Syntax.AddSyntax(Syntax._freeswitch);
            Syntax.AddSyntax(Syntax._gambas);
            Syntax.AddSyntax(Syntax._gml);
            Syntax.AddSyntax(Syntax._gdb);
            Syntax.AddSyntax(Syntax._genero);
            Syntax.AddSyntax(Syntax._genie);
            Syntax.AddSyntax(Syntax._gettext);
            Syntax.AddSyntax(Syntax._go);
            Syntax.AddSyntax(Syntax._groovy);
            Syntax.AddSyntax(Syntax._gwbasic);
            Syntax.AddSyntax(Syntax._haskell);
            Syntax.AddSyntax(Syntax._haxe);
            Syntax.AddSyntax(Syntax._hicest);
            Syntax.AddSyntax(Syntax._hq9plus);
            Syntax.AddSyntax(Syntax._html4strict);
            Syntax.AddSyntax(Syntax._html5);
            Syntax.AddSyntax(Syntax._icon);
            Syntax.AddSyntax(Syntax._ini);
            Syntax.AddSyntax(Syntax._inno);
            Syntax.AddSyntax(Syntax._intercal);
            Syntax.AddSyntax(Syntax._io);
            Syntax.AddSyntax(Syntax._ispfpanel);
            Syntax.AddSyntax(Syntax._j);
            Syntax.AddSyntax(Syntax._java);
            Syntax.AddSyntax(Syntax._java5);
            Syntax.AddSyntax(Syntax._javascript);
            Syntax.AddSyntax(Syntax._jcl);
            Syntax.AddSyntax(Syntax._jquery);
            Syntax.AddSyntax(Syntax._json);
            Syntax.AddSyntax(Syntax._julia);
            Syntax.AddSyntax(Syntax._kixtart);
            Syntax.AddSyntax(Syntax._kotlin);
            Syntax.AddSyntax(Syntax._latex);
            Syntax.AddSyntax(Syntax._ldif);
            Syntax.AddSyntax(Syntax._lb);
            Syntax.AddSyntax(Syntax._lsl2);
            Syntax.AddSyntax(Syntax._lisp);
            Syntax.AddSyntax(Syntax._llvm);
            Syntax.AddSyntax(Syntax._locobasic);
            Syntax.AddSyntax(Syntax._logtalk);
            Syntax.AddSyntax(Syntax._lolcode);
            Syntax.AddSyntax(Syntax._lotusformulas);
            Syntax.AddSyntax(Syntax._lotusscript);
            Syntax.AddSyntax(Syntax._lscript);
            Syntax.AddSyntax(Syntax._lua);
            Syntax.AddSyntax(Syntax._m68k);
            Syntax.AddSyntax(Syntax._magiksf);
            Syntax.AddSyntax(Syntax._make);
            Syntax.AddSyntax(Syntax._mapbasic);
            Syntax.AddSyntax(Syntax._markdown);
            Syntax.AddSyntax(Syntax._matlab);
            Syntax.AddSyntax(Syntax._mirc);
            Syntax.AddSyntax(Syntax._mmix);
            Syntax.AddSyntax(Syntax._modula2);
            Syntax.AddSyntax(Syntax._modula3);
            Syntax.AddSyntax(Syntax._68000devpac);
            Syntax.AddSyntax(Syntax._mpasm);
            Syntax.AddSyntax(Syntax._mxml);
            Syntax.AddSyntax(Syntax._mysql);
            Syntax.AddSyntax(Syntax._nagios);
            Syntax.AddSyntax(Syntax._netrexx);
            Syntax.AddSyntax(Syntax._newlisp);
            Syntax.AddSyntax(Syntax._nginx);
            Syntax.AddSyntax(Syntax._nim);
            // Registers the pair that Default looks for. Without this call, Default,
            // GetSyntaxByValue(null) and every failing TryParse would throw
            // InvalidOperationException.
            Syntax.AddSyntax(Syntax._text);
            Syntax.AddSyntax(Syntax._nsis);
            Syntax.AddSyntax(Syntax._oberon2);
            Syntax.AddSyntax(Syntax._objeck);
            Syntax.AddSyntax(Syntax._objc);
            Syntax.AddSyntax(Syntax._ocaml_brief);
            Syntax.AddSyntax(Syntax._ocaml);
            Syntax.AddSyntax(Syntax._octave);
            Syntax.AddSyntax(Syntax._oorexx);
            Syntax.AddSyntax(Syntax._pf);
            Syntax.AddSyntax(Syntax._glsl);
            Syntax.AddSyntax(Syntax._oobas);
            Syntax.AddSyntax(Syntax._oracle11);
            Syntax.AddSyntax(Syntax._oracle8);
            Syntax.AddSyntax(Syntax._oz);
            Syntax.AddSyntax(Syntax._parasail);
            Syntax.AddSyntax(Syntax._parigp);
            Syntax.AddSyntax(Syntax._pascal);
            Syntax.AddSyntax(Syntax._pawn);
            Syntax.AddSyntax(Syntax._pcre);
            Syntax.AddSyntax(Syntax._per);
            Syntax.AddSyntax(Syntax._perl);
            Syntax.AddSyntax(Syntax._perl6);
            Syntax.AddSyntax(Syntax._php);
            Syntax.AddSyntax(Syntax._php_brief);
            Syntax.AddSyntax(Syntax._pic16);
            Syntax.AddSyntax(Syntax._pike);
            Syntax.AddSyntax(Syntax._pixelbender);
            Syntax.AddSyntax(Syntax._pli);
            Syntax.AddSyntax(Syntax._plsql);
            Syntax.AddSyntax(Syntax._postgresql);
            Syntax.AddSyntax(Syntax._postscript);
            Syntax.AddSyntax(Syntax._povray);
            Syntax.AddSyntax(Syntax._powerbuilder);
            Syntax.AddSyntax(Syntax._powershell);
            Syntax.AddSyntax(Syntax._proftpd);
            Syntax.AddSyntax(Syntax._progress);
            Syntax.AddSyntax(Syntax._prolog);
            Syntax.AddSyntax(Syntax._properties);
            Syntax.AddSyntax(Syntax._providex);
            Syntax.AddSyntax(Syntax._puppet);
            Syntax.AddSyntax(Syntax._purebasic);
            Syntax.AddSyntax(Syntax._pycon);
            Syntax.AddSyntax(Syntax._python);
            Syntax.AddSyntax(Syntax._pys60);
            Syntax.AddSyntax(Syntax._q);
            Syntax.AddSyntax(Syntax._qbasic);
            Syntax.AddSyntax(Syntax._qml);
            Syntax.AddSyntax(Syntax._rsplus);
            Syntax.AddSyntax(Syntax._racket);
            Syntax.AddSyntax(Syntax._rails);
            Syntax.AddSyntax(Syntax._rbs);
            Syntax.AddSyntax(Syntax._rebol);
            Syntax.AddSyntax(Syntax._reg);
            Syntax.AddSyntax(Syntax._rexx);
            Syntax.AddSyntax(Syntax._robots);
            Syntax.AddSyntax(Syntax._rpmspec);
            Syntax.AddSyntax(Syntax._ruby);
            Syntax.AddSyntax(Syntax._gnuplot);
            Syntax.AddSyntax(Syntax._rust);
            Syntax.AddSyntax(Syntax._sas);
            Syntax.AddSyntax(Syntax._scala);
            Syntax.AddSyntax(Syntax._scheme);
            Syntax.AddSyntax(Syntax._scilab);
            Syntax.AddSyntax(Syntax._scl);
            Syntax.AddSyntax(Syntax._sdlbasic);
            Syntax.AddSyntax(Syntax._smalltalk);
            Syntax.AddSyntax(Syntax._smarty);
            Syntax.AddSyntax(Syntax._spark);
            Syntax.AddSyntax(Syntax._sparql);
            Syntax.AddSyntax(Syntax._sqf);
            Syntax.AddSyntax(Syntax._sql);
            Syntax.AddSyntax(Syntax._standardml);
            Syntax.AddSyntax(Syntax._stonescript);
            Syntax.AddSyntax(Syntax._sclang);
            Syntax.AddSyntax(Syntax._swift);
            Syntax.AddSyntax(Syntax._systemverilog);
            Syntax.AddSyntax(Syntax._tsql);
            Syntax.AddSyntax(Syntax._tcl);
            Syntax.AddSyntax(Syntax._teraterm);
            Syntax.AddSyntax(Syntax._thinbasic);
            Syntax.AddSyntax(Syntax._typoscript);
            Syntax.AddSyntax(Syntax._unicon);
            Syntax.AddSyntax(Syntax._uscript);
            Syntax.AddSyntax(Syntax._upc);
            Syntax.AddSyntax(Syntax._urbi);
            Syntax.AddSyntax(Syntax._vala);
            Syntax.AddSyntax(Syntax._vbnet);
            Syntax.AddSyntax(Syntax._vbscript);
            Syntax.AddSyntax(Syntax._vedit);
            Syntax.AddSyntax(Syntax._verilog);
            Syntax.AddSyntax(Syntax._vhdl);
            Syntax.AddSyntax(Syntax._vim);
            Syntax.AddSyntax(Syntax._visualprolog);
            Syntax.AddSyntax(Syntax._vb);
            Syntax.AddSyntax(Syntax._visualfoxpro);
            Syntax.AddSyntax(Syntax._whitespace);
            Syntax.AddSyntax(Syntax._whois);
            Syntax.AddSyntax(Syntax._winbatch);
            Syntax.AddSyntax(Syntax._xbasic);
            Syntax.AddSyntax(Syntax._xml);
            Syntax.AddSyntax(Syntax._xorg_conf);
            Syntax.AddSyntax(Syntax._xpp);
            Syntax.AddSyntax(Syntax._yaml);
            Syntax.AddSyntax(Syntax._z80);
            Syntax.AddSyntax(Syntax._zxbasic);

            // Replaces the dictionary with a copy whose entries are ordered by code using the
            // default, culture-sensitive string comparer, so for example 4cs and 6502acme come
            // before abap because digits sort before letters. The copy keeps the same Syntax
            // instances and the default key comparer. Dictionary enumeration order is not a
            // documented guarantee, but a dictionary that has only been added to enumerates in
            // insertion order in practice, which is what makes All come out sorted.
            Syntax.Syntaxes = Syntax.Syntaxes
                .OrderBy(i => i.Key)
                .ToDictionary(i => i.Key, i => i.Value);
        }

        /// <summary>
        /// Unpacks a declared pair so that its Key becomes the code and its Value becomes the
        /// display name. Swapping the two would store display names as keys and break every lookup
        /// by code.
        /// </summary>
        private static void AddSyntax(KeyValuePair<string, string> syntaxData)
        {
            // Delegates to the two-string overload, which is where the instance is actually
            // created and stored.
            Syntax.AddSyntax(syntaxData.Key, syntaxData.Value);
        }

        private static void AddSyntax(string syntaxValue, string syntaxName)
        {
            // The code is stored twice, as the dictionary key and inside the instance, which keeps
            // ToString, Value and the lookup key identical. Unlike the indexer setter,
            // Dictionary.Add throws on a duplicate key instead of silently replacing the earlier
            // instance, and it throws ArgumentNullException for a null code.
            Syntax.Syntaxes.Add(syntaxValue, new Syntax(syntaxValue, syntaxName));
        }

        #endregion

        #region Method overridings

        /// <summary>
        /// "To string" convert
        /// </summary>
        /// <returns>Returns the string-value of the current item</returns>
        public override string ToString()
        {
            // Returns the code rather than the display name, so interpolating a Syntax into text
            // yields, for example, csharp and not C#. The result round-trips through Parse to the
            // same instance.
            return  this._value;
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Follows the Try pattern: it returns true with the shared instance for a registered code
        /// and false otherwise. On false it still assigns Default rather than null, so a caller
        /// that ignored the result would get the text syntax. Parse is its only caller here, and it
        /// throws on false.
        /// </summary>
        private static bool TryParse(string syntaxValue, out Syntax syntax)
        {
            // The null test comes first and || short-circuits, so ContainsKey never receives null
            // and cannot throw ArgumentNullException. Null and unknown codes share the same
            // failure branch.
            if (syntaxValue == null || !Syntax.Syntaxes.ContainsKey(syntaxValue))
            {
                // An out parameter must be assigned on every path. Evaluating Default here means a
                // missing default entry would throw InvalidOperationException from this branch
                // instead of returning false.
                syntax = Syntax.Default;
                return false;
            }

            // Reached only after ContainsKey has confirmed the key, so the indexer does not throw
            // KeyNotFoundException here.
            syntax = Syntax.Syntaxes[syntaxValue];
            // True tells Parse to return the instance just assigned instead of throwing.
            return true;
        }
        #endregion
    }
}
