/*
 * Compiles ABL source into the store one line at a time. Each line's leading labels are removed,
 * its first character picks a source mode, and the mode selects a directive handler, constant
 * processing or the instruction encoder. Instructions are written as two halfwords at the star
 * location, and operands not yet known are recorded as forward references in the parameters table.
 * Errors are added to a report box and counted while compiling carries on. A program compile ends
 * on an end-of-program exception that gives the entry point, and a library compile ends at end of
 * file or at a ZL directive.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace atlas {
	public class ABL_Compile {

	private ABL_SourceMode current_sourcemode;
	private ABL_SourceText st;
	private ABL_SourceLine sl;
	private ABL_lookup parameters;
	/// <summary>
	/// Labels declared so far, passed to label, constant, text and enter processing.
	/// </summary>
	private ArrayList declaredlabels;
	private int errorcount;
	private RichTextBox errorreport;
	private HalfWord entrypoint;
	private string basedirectory;
	private int librarynumber;
	/// <summary>
	/// Set by the first out-of-range store address, so later ones in the same compile are not
	/// reported.
	/// </summary>
	private bool compileraddressexceptionfound;

	/// <summary>
	/// Compiles library number librarynumber using the text st holds for it; a nonzero number puts
	/// compiler() into library mode.
	/// </summary>
	public ABL_Compile(ABL_SourceText st,RichTextBox errorreport,ABL_lookup parameters,string basedirectory,int librarynumber) :
	  this(st.requiredtext(librarynumber),errorreport,parameters,basedirectory)
	  {
	  this.librarynumber=librarynumber;
	  }

	/// <summary>
	/// Shared setup for the other constructors; fixed store writes start disallowed, which makes
	/// compiler() check for an entry point at end of program.
	/// </summary>
	public ABL_Compile(RichTextBox errorreport,ABL_lookup parameters) {
	  this.parameters=parameters;
	  this.errorreport=errorreport;
	  basedirectory=null;
	  librarynumber=0;
	  declaredlabels=new ArrayList();
	  compileraddressexceptionfound=false;
	  current_sourcemode=ABL_SourceMode.FUNCTION;
	  errorcount=0;
	  BaseForm.store.FixedStoreWritesAllowed=false;
	  }

	public ABL_Compile(ABL_SourceText st,RichTextBox errorreport,ABL_lookup parameters) :
	  this(errorreport,parameters){
	  // Allowing fixed store writes also turns off the entry-point check in compiler().
	  BaseForm.store.FixedStoreWritesAllowed=true;
	  this.st=st;
	  sl=new ABL_SourceLine(st,parameters,this);
	  }

	public ABL_Compile(ABL_SourceText st,RichTextBox errorreport,ABL_lookup parameters,string basedirectory) :
	  this(errorreport,parameters) {
	  // basedirectory is passed on to L and E directive processing.
	  this.basedirectory=basedirectory;
	  this.st=st;
	  sl=new ABL_SourceLine(st,parameters,this);
	  }

	/* ------ Properties */

	public HalfWord EntryPoint {
	  get { return entrypoint; }
	  }

	public int Librarynumber {
	  get { return librarynumber; }
	  }

	/* ------ Main functions */

	  public int compiler() {

	    bool librarycompilation=librarynumber!=0;

	    try {

	      if (librarycompilation) {
		sl.obtainnextline();  /* Skip library definition line. */
		errorreport.Text+="Compiling library L"+librarynumber+" named '"+sl.Currentline+"'.\r\n";
	      }

	      while(true) {
		try {

		  sl.obtainnextline();
		  ABL_SourceToken sl_token=sl.getnexttoken();
		  // Each line starts in instruction mode, and only a recognised first character changes
		  // that.
		  current_sourcemode=ABL_SourceMode.FUNCTION;
		
		  sl_token=optionallabelprocess(sl_token,declaredlabels);

		  char nextchar=sl_token.NextChar;

		  if(sl_token.Remains.IndexOf('=')>=0)
		    nextchar='=';		// just in case it is a label statement.

		  switch (nextchar) {
		  case 'C':
		  case 'c':
		    current_sourcemode=ABL_SourceMode.TEXTSTRING;
		    break;
		  case 'F':
		  case 'f':
		    current_sourcemode=ABL_SourceMode.FLOATINGPOINT;
		    // Rounds the star up to a multiple of 8 within 24 bits before floating-point
		    // constants, e.g. 13+7=20, which masks to 16.
		    parameters.Star.Location.Integer=(parameters.Star.Location.Integer+7)&0x00fffff8;
		    break;
		  case '+':
		  case '-':
		    current_sourcemode=ABL_SourceMode.FLOATINGPOINT;
		    break;
		  case 'H':
		  case 'h':
		    current_sourcemode=ABL_SourceMode.HALFWORD;
		    break;
		  case 'E':
		  case 'e':
		    current_sourcemode=ABL_SourceMode.ENTER;
		    break;
		  case '=':
		    current_sourcemode=ABL_SourceMode.PARAMETER;
		    break;
		  case 'Z':
		  case 'z':
		    current_sourcemode=ABL_SourceMode.ENDROUTINE;
		    break;
		  case 'L':
		    current_sourcemode=ABL_SourceMode.LIBRARY;
		    break;
		  case 'T':
		  case 't':
		    current_sourcemode=ABL_SourceMode.TITLE;
		    break;
		  case 'R':
		  case 'r':
		    current_sourcemode=ABL_SourceMode.ROUTINE;
		    break;
		  case 'S':
		  case 's':
		    current_sourcemode=ABL_SourceMode.CHARACTER;
		    break;
		  case 'U':
		  case 'u':
		    current_sourcemode=ABL_SourceMode.UNSET;
		    break;
		  default:
		    break;
		  }

		  switch (current_sourcemode) {

		  case ABL_SourceMode.NONE:
		    throw new ABL_CompileTimeError ("Unrecognised program text following directive.",
						    sl_token.ParentLine,librarynumber);
		    
		  case ABL_SourceMode.ENDROUTINE:
		    sl_token.NextCharIndexPlusPlus();			/* bump past terminator */
		    // Ending a routine makes routine 0 of the current library current again.
		    parameters.CurrentRoutine=parameters.CurrentLibrary.Routine[0];
		    if(!sl_token.exausted()) {
		      // In a library, text reading ZL (any case) after Z ends the compilation; any other
		      // trailing text is an error.
		      if (librarynumber!=0 && String.Compare(sl_token.TokenString,"ZL",true)==0) {
			goto finished;
		      } else
			throw new ABL_CompileTimeError ("Unrecognised text following Z(End Routine) directive.",
							sl_token.ParentLine,librarynumber);
		    }
		    current_sourcemode=ABL_SourceMode.NONE;
		    break;
		    
		  case ABL_SourceMode.TITLE:
		    // The title is the next source line, which is copied to the report.
		    sl.obtainnextline();
		    errorreport.Text+=sl.Currentline+"\r\n";
		    current_sourcemode=ABL_SourceMode.FUNCTION;
		    break;
		    
		  case ABL_SourceMode.ROUTINE:
		    int lnumb=sl.LineNumber;
		    // A non-null result means a private library, whose source is then read from the file
		    // that st gives for the rest of the line after its first character.
		    ABL_libraryobj libraryref=sl_token.processroutinedirective();
		    if(libraryref==null) {
		      current_sourcemode=ABL_SourceMode.NONE;
		      if(!sl_token.exausted())
			throw new ABL_CompileTimeError ("Unrecognised text following R(Routine) directive.",
							sl_token.ParentLine,librarynumber);
		    } else {
		      current_sourcemode=ABL_SourceMode.NONE;
		      if(!sl_token.exausted())
			throw new ABL_CompileTimeError ("Unrecognised text following RL(Private Library) directive.",
							sl_token.ParentLine,librarynumber);
		      string libraryname=st.getprivatelibrary(sl.Currentline.Substring(1));
		      libraryref.Contents=new ABL_SourceText(new Input(libraryname,null,0));
		    }
		    break;
		    
		  case ABL_SourceMode.LIBRARY:
		    if (librarynumber!=0) 
		      throw new ABL_CompileTimeError("Libraries may not contain L directives.",sl,librarynumber);
		    errorcount+=sl_token.processlibrarydirective(basedirectory,errorreport);
		    current_sourcemode=ABL_SourceMode.NONE;
		    if(!sl_token.exausted())
		      throw new ABL_CompileTimeError ("Unrecognised text following L(Library) directive.",
						      sl_token.ParentLine,librarynumber);
		    break;

		  case ABL_SourceMode.UNSET:
		    sl_token.processunsetdirective();
		    current_sourcemode=ABL_SourceMode.NONE;
		    if(!sl_token.exausted())
		      throw new ABL_CompileTimeError ("Unrecognised text following U(Unset) directive.",
						      sl_token.ParentLine,librarynumber);
		    break;
		    
		  case ABL_SourceMode.ENTER:
		    sl_token.addnewlabels(declaredlabels);
		    // Errors found while processing the entered material are added to this compile's
		    // count.
		    errorcount+=sl_token.processenterdirective(basedirectory,librarycompilation,errorreport);
		    current_sourcemode=ABL_SourceMode.NONE;
		    if(!sl_token.exausted())
		      throw new ABL_CompileTimeError ("Unrecognised text following E(Enter) directive.",
						      sl_token.ParentLine,librarynumber);
		    break;

		  case ABL_SourceMode.TEXTSTRING:
		    sl_token.processtextstringdirective(declaredlabels);
		    current_sourcemode=ABL_SourceMode.FUNCTION;
		    break;
		    
		  case ABL_SourceMode.HALFWORD:
		  case ABL_SourceMode.FLOATINGPOINT:
		  case ABL_SourceMode.CHARACTER:
		    // Takes every token on the line in turn; each may carry its own labels, and the mode
		    // returned for one token is used for the next.
		    while (true) {
		      sl_token=optionallabelprocess(sl_token,declaredlabels);
		      current_sourcemode=sl_token.processconstantsline(declaredlabels,current_sourcemode);
		      if (sl.TokensLeft==0) break;
		      sl_token=sl.getnexttoken();
		    }
		    break;
		    
		  case ABL_SourceMode.PARAMETER:
		    sl_token.NoValueYet=false;
		    ABL_labelobj paramlabel=sl_token.processparameter();
		    break;
		    
		  case ABL_SourceMode.FUNCTION:
		    // An instruction line must have exactly three tokens left, for the Ba, Bm and address
		    // fields.
		    if (sl.TokensLeft!=3) {
		      throw new ABL_CompileTimeError("Illegal instruction format.",sl,librarynumber);
		    }
		      
		    parameters.Star.Location.Integer=(parameters.Star.Location.Integer+7)&0x00fffff8;
		    int functioncode=sl_token.decode_function_code();

		    ABL_SourceToken baFieldToken=sl.getnexttoken();
		    // NoValueYet is cleared before each decode, so if it is true afterwards the field
		    // names a value not known yet and a forward reference is recorded against this
		    // instruction's first halfword.
		    baFieldToken.NoValueYet=false;
		    int regfield=baFieldToken.decode_modifier("Ba");
		    ABL_SourceToken bmFieldToken=sl.getnexttoken();
		    bmFieldToken.NoValueYet=false;
		    int modfield=bmFieldToken.decode_modifier("Bm");

		    if(baFieldToken.NoValueYet)
		      parameters.addfwdref(baFieldToken,ABL_FwdRefType.BAFIELD,sl.LineNumber,
					   parameters.Star.Location.Integer,sl);
		    if(bmFieldToken.NoValueYet)
		      parameters.addfwdref(bmFieldToken,ABL_FwdRefType.BMFIELD,sl.LineNumber,
					   parameters.Star.Location.Integer,sl);
		    
		    ABL_SourceToken addrToken=sl.getnexttoken();
		    addrToken.NoValueYet=false;						

		    sl_token.addnewlabels(declaredlabels);

		    // The first halfword holds the function code shifted left 14, Ba shifted left 7, and
		    // Bm; e.g. function 3, Ba 1 and Bm 2 give 49152|128|2 = 49282.
		    BaseForm.store.CompilerSetHalfWord(parameters.Star.Location.Integer,
						       new HalfWord( (functioncode<<14) | (regfield<<7) | modfield));
		    int addr=addrToken.decode_address();
		    if(!addrToken.exausted())			// nonsense following free location decription
		      throw new ABL_CompileTimeError("'"+addrToken.Remains
						     +"' not understood.",sl,librarynumber);
		    // An unknown address is recorded for later patching at the second halfword, star+4.
		    if(addrToken.NoValueYet)
		      parameters.addfwdref(addrToken,ABL_FwdRefType.HALFWORD,sl.LineNumber,
					   parameters.Star.Location.Integer+4,sl);
		    BaseForm.store.CompilerSetHalfWord(parameters.Star.Location.Integer+4,new HalfWord(addr));
		    // Each instruction takes 8 store locations, and the star stays a multiple of 8.
		    parameters.Star.Location.Integer+=8;

		    break;

		  }

		} catch (ABL_CompilerAddressException e) {

		  // Only the first out-of-range store address in a compile is counted and reported.
		  if (!compileraddressexceptionfound) {
		    errorcount++;
		    errorreport.Text+="Error in line "+sl.LineNumber+" '"+sl.Currentline.Trim()
		      +"' cannot store code in block "+e.Address+" (1535 max).\r\n";
		    compileraddressexceptionfound=true;
		  }

		} catch (ABL_LabelException e) {
		  // Label errors and compile-time errors are counted, and compiling goes on with the next
		  // line.
		  errorcount++;
		  errorreport.Text+=e.Message;
		} catch (EndOfFileException) {
		  // End of text ends a library normally; for a program it becomes an end of program with
		  // entry point -1, which the outer handler can report as missing.
		  if (librarycompilation)
		    goto finished;
		  else
		    throw new EndOfProgramException(new HalfWord(-1),0,"");
		} catch (ABL_CompileTimeError e) {
		  errorcount++;
		  errorreport.Text+=e.Message;
		} catch (ABL_CompileTimeWarning e) {
		  /* Warning Message is not considered an error! */
		  errorreport.Text+=e.Message;
		}

	      }  /* while true */

	    } catch (EndOfProgramException e) {
	      errorcount+=e.additionalerrors;
	      errorreport.Text+=e.errortext;
	      if (!BaseForm.store.FixedStoreWritesAllowed) {		/* Seek for Setup */
		// Shifting left and then right by 8 sign-extends the low 24 bits, so -1 tests negative and
		// means no entry point was given.
		if (e.entrypoint.Integer<<8>>8<0) {
		  errorreport.Text+="No entry point specified\r\n";
		  errorcount++;
		} else {
		  errorreport.Text+="Entry point is "+e.entrypoint+".\r\n";
		}
	      }
	      if (errorcount!=0) {
		errorreport.Text+=errorcount+" source code errors have been encountered.\r\n";
		// A program compile with any error ends in an exception rather than a return; a compile
		// without errors records its entry point.
		throw new System.InvalidProgramException();
	      } else {
		entrypoint=e.entrypoint;
	      }
	    }
	  finished:;
	    // Library compilations reach here by goto and return their error count, which may be
	    // nonzero.
	    return errorcount;
	  }

	/// <summary>
	/// Removes each leading label from the token, adding new labels to declaredlabels and reporting
	/// labels already known as duplicates. When the token is used up it moves to the next token,
	/// reading a new line if this one has none left. This lets labels stand alone on a line. If the
	/// text holds no label, the read position is restored.
	/// </summary>
	private ABL_SourceToken optionallabelprocess(ABL_SourceToken token,ArrayList declaredlabels) {
	  while(true) {
	    int toppos=token.Nextcharindex;
	    ABL_labelobj label=token.decode_label();
	    if(label==null) {
	      token.Nextcharindex=toppos;  // pointer restored if no label found!
	      break;
	    }
	    if(label.labtype==ABL_LabelType.KNOWN) {
	      errorreport.Text+="Error in line "+sl.LineNumber+" - '"
		+sl.Currentline+"'.  Duplicate label A"+label.Id+".\r\n";
	      errorcount++;
	    } else
	      declaredlabels.Add(label);
	    if(token.exausted()) {
	      if(sl.TokensLeft==0)
		sl.obtainnextline();
	      token=sl.getnexttoken();
	    }
	  }
	  return token;
	  }
	}
}
