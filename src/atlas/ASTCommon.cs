/*
 * Declares the shared enumerations for the atlas namespace, covering device kinds, execution and
 * job-description phases, job-description keywords, display modes and tape permissions.
 */
namespace atlas {
	/// <summary>
	/// Members after the first take consecutive values, so inserting a member renumbers every later
	/// one, and a default-initialised field holds the member equal to zero.
	/// </summary>
	public enum ChSet
	   {INNER = 0,
			OUTER,
			NONE,
			BOTH
	   };
	public enum CompilerSearchResult
	   {ABSENT = 0,
		TOO_BIG,
		TOO_SMALL,
		JUST_RIGHT,
		AT_END,
		NOT_A_SUP_TAPE,
		UNDECIDED
	   };

	public enum DeviceType
	   {CARDS = 0,
		WINDOW,
		PAPER_TAPE,
		LINE_PRINTER,
		ATLAS_ONE_INCH_TAPE,
		ORION_ONE_INCH_TAPE,
		BLACK_HOLE,
		PRIVATE_OUTPUT_TAPE,
		/// <summary>
		/// NONE is last here, value 8, so a zero-initialised DeviceType is CARDS rather than NONE.
		/// </summary>
		NONE
	   };
	public enum ExecPhase
	   {CONTINUING = 0,
		STOPPED,     // because of a breakpoint
		CALLING_COMPILER,
		ENDING_COMPILING,
		BREAKPOINT_WRITTEN,
		ERROR
	   };
	public enum JDAnalysisResult
	   {UNSET = 0,
		ERROR,
		JOB_READY_TO_RUN,
		JOB_WAITING_FOR_INPUT,
		INPUT_DOCUMENT
	   };
	public enum JDPhase
	   {INITIAL_INPUT = 0,
		EVALUATE_FROM_QUEUE,
		RUN
	   };
	/// <summary>
	/// Every member has an explicit value from 0 to 36 with no gaps or repeats, so reordering
	/// members keeps their values.
	/// </summary>
	public enum JDSymbol
	   { JOB = 0,
		DATA = 1,
		COMPILER = 2,
		PRINT = 3,
		INPUT = 4,
		OUTPUT = 5,
		TAPE = 6,
		DISC = 7,
		NEW = 8,
		COMMON = 9,
		IBM = 10,
		OLD = 11,
		REEL = 12,
		LIMIT = 13,
		STORE = 14,
		COMPUTING = 15,
		EXECUTION = 16,
		DECKS = 17,
		SELF = 18,
		PARAMETER = 19,
		LINEPRINTER = 20,
		LINEPRINTER_SPECIAL_STATIONERY = 21,
		CARDS = 22,
		PAPER_TAPE_7 = 23,
		PAPER_TAPE_5 = 24,
		ANY = 25,
		LINES = 26,
		BLOCKS = 27,
		INSTRUCTIONS = 28,
		SECONDS = 29,
		MINUTES = 30,
		HOURS = 31,
		COPY = 32,
		PRIVATE = 33,
		FREE = 34,
		UNKNOWN = 35,
		UNCOMMITTED = 36
	   };
	public enum MagneticFileType
	   { ONE_INCH=0,
	   HALF_INCH,
	   DISC
	   };
	public enum OpeningMode
	   {SLOW_INPUT = 0,
		SLOW_OUTPUT,
		ONE_INCH_MAGNETIC_TAPE,
		ATLAS_ONE_INCH_MAGNETIC_TAPE,
		ORION_ONE_INCH_MAGNETIC_TAPE
	   };
	public enum RegisterDisplayMode
	   {EXDECIMAL = 0,
		OCTAL,
		ADDRESS
	   };
	public enum RequiredAction
	   {NONE = 0,
		LOAD_COMPILER_OR_COMPILE_ABL,
		RUN_PSEUDO_JOB
	   };
	public enum STOREDISPLAYMODE
	   {OMIT_FLOATING_POINT_ZEROS = 0,
		OMIT_REPEATED_WORDS,
		SHOW_ALL_WORDS
	   };
	public enum TapePermission
	   {READ_ONLY = 0,
		READ_WRITE,
		NONE
	   };

	/// <summary>
	/// This enum is internal and gives no explicit value, yet TO_ACC is still 0 and the default.
	/// </summary>
	internal enum TypeOfFloatingPointOperation
	   {
		TO_ACC,
		AM_TO_STORE,
		AL_TO_STORE,
		NONE
	   };

	public enum WhichReverse
	   { ACC = 0,
		OPERAND,
		NEITHER
	  };
} // atlas
