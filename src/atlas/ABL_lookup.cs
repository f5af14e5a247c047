/*
 * Keeps the assembler's label tables: a list of libraries, each with numbered routines that hold
 * numbered labels, plus global and preset lists and the '*' label. It tracks a current library and
 * routine, which Add and Get use when given a negative number. addfwdref records forward
 * references together with that context. processforwardrefs repeatedly patches store for those
 * whose expressions now decode, switching to each reference's saved context and restoring the
 * caller's afterwards. reportunsatisfiedforwardrefs reports whatever is still left to the error
 * text box.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace atlas
{
	//--------------------------------------------------------------
	// Lookup --- The ABL label lookup tables.
	//

	public class ABL_lookup
	{
		private ABL_global globals;
		private ABL_preset presets;
		private ABL_library libraries;
		private ABL_routineobj currentroutine;
		private ABL_libraryobj currentlibrary;
		private ABL_labelobj star;
		/// <summary>
		/// Pending ABL_forwardref entries; an entry stays here until its expression decodes and its
		/// word is patched.
		/// </summary>
		private ArrayList forwardreferences;
		private RichTextBox errortextbox;
		private ArrayList indeterminates;

		//--------------------------------------------------------------
		// Lookup --- Constructor.
		//
		// Build the lookup tables.

		public ABL_lookup(RichTextBox errortextbox)
		{
			//               we start off in the 'executive' (library 0)
			globals = new ABL_global();
			presets = new ABL_preset();
			libraries = new ABL_library();
			// This runs after the libraries list exists and leaves library 0 and its routine 0
			// current.
			setlibrary(0);
			star = new ABL_labelobj(-1, new HalfWord(0x1000));
			forwardreferences = new ArrayList();
			indeterminates = new ArrayList();
			this.errortextbox = errortextbox;
		}

		//--------------------------------------------------------------
		// Lookup::setlibrary --- Select library and routine.
		//

		public void setlibrary(int librarynumber)
		{
			// Reuses the library with this number or creates it, then makes its routine 0 current,
			// creating that too; any earlier routine choice is dropped.
			if ((currentlibrary = libraries[librarynumber]) == null)
				currentlibrary = libraries.Add(librarynumber);
			//
			if ((currentroutine = currentlibrary.Routine[0]) == null)
				currentroutine = currentlibrary.Routine.Add(0);
		}

		//--------------------------------------------------------------
		// Lookup::Add --- Look up a label, inserting if necessary.
		//
		// A negative library or routine number refers to the
		// current one.

		public ABL_labelobj Add(int librarynumber, int routinenumber, int labelnumber)
		{
			ABL_libraryobj libraryob;
			ABL_routineobj routineob;

			// Negative numbers keep the current library or routine; e.g. Add(-1, 3, 7) uses
			// routine 3 of the current library, creating that routine if it is absent.
			libraryob = currentlibrary;
			routineob = currentroutine;
			if (librarynumber >= 0)
			{
				if ((libraryob = (ABL_libraryobj)libraries[librarynumber]) == null)
				{
					libraryob = new ABL_libraryobj(librarynumber);
					libraries.Add(libraryob);
				}
			}
			if (routinenumber >= 0)
			{
				if ((routineob = (ABL_routineobj)libraryob.Routine[routinenumber]) == null)
				{
					routineob = libraryob.Routine.Add(routinenumber);
				}
			}
			// Appends a new label with this number to the routine's list and returns it; no search
			// for an existing label is made here.
			return (routineob.Label.Add(labelnumber));
		}

		//--------------------------------------------------------------
		// Lookup::Get --- Look up a label.
		//
		// Similar to Add, but returns null if the label isn't yet
		// known.

		public ABL_labelobj Get(int librarynumber, int routinenumber, int labelnumber)
		{
			ABL_libraryobj libraryob;
			ABL_routineobj routineob;

			libraryob = currentlibrary;
			routineob = currentroutine;
			// Unlike Add, a missing library or routine gives null rather than being created.
			if (librarynumber >= 0)
			{
				if ((libraryob = (ABL_libraryobj)libraries[librarynumber]) == null)
					return null;
			}
			if (routinenumber >= 0)
			{
				if ((routineob = (ABL_routineobj)libraryob.Routine[routinenumber]) == null)
					return null;
			}
			// Returns the first label in the routine with this number, or null.
			return (routineob.Label[labelnumber]);
		}

		//--------------------------------------------------------------
		// Lookup::Star --- Access the current value of '*'
		//

		public ABL_labelobj Star
		{
			get { return star; }
			set { star = value; }
		}

		//--------------------------------------------------------------
		// Lookup::Globals --- Access the globals table.
		//

		public ABL_global Globals
		{
			get { return globals; }
		}

		//--------------------------------------------------------------
		// Lookup::Presets --- Access the presets table.
		//

		public ABL_preset Presets
		{
			get { return presets; }
		}


		//--------------------------------------------------------------
		// Lookup::CurrentRoutine --- Access the current routine.
		//

		public ABL_routineobj CurrentRoutine
		{
			get { return currentroutine; }
			set { currentroutine = value; }
		}


		//--------------------------------------------------------------
		// Lookup::CurrentLibrary --- Access the current library.
		//

		public ABL_libraryobj CurrentLibrary
		{
			get { return currentlibrary; }
			set { currentlibrary = value; }
		}


		//--------------------------------------------------------------
		// Lookup::Libraries --- Access the list of libraries.
		//

		public ABL_library Libraries
		{
			get { return libraries; }
		}

		//--------------------------------------------------------------
		// Lookup::ForwardReferences --- Access the list of forward refs.
		//

		public ArrayList ForwardReferences
		{
			get { return forwardreferences; }
		}

		//--------------------------------------------------------------
		// Lookup::Indeterminates --- Access the list of indeterminates.
		//

		public ArrayList Indeterminates
		{
			get { return indeterminates; }
		}

		//--------------------------------------------------------------
		// Lookup::addfwdref --- Add a forward reference to the list.
		//

		public void addfwdref(ABL_SourceToken token, ABL_FwdRefType type, int linenumber, int loc, ABL_SourceLine sl)
		{
			// Saves the current library and routine with the reference so it can be decoded later
			// in the same context.
			var ref2 = new ABL_forwardref(token, new HalfWord(loc), type, linenumber, currentlibrary, currentroutine, new ABL_SourceLine(sl));
			forwardreferences.Add(ref2);
		}

		//--------------------------------------------------------------
		// Lookup::processforwardrefs --- Repair references we know about.
		//

		public void processforwardrefs()
		{
			// Each pass tries every pending reference under that reference's saved library and
			// routine; the context in force on entry is restored at the end.
			ABL_libraryobj save_library = currentlibrary;
			ABL_routineobj save_routine = currentroutine;
			while (true)
			{
				// Resolved references are gathered here and removed after the foreach, since the
				// list can't be changed while it is being enumerated.
				ArrayList removals = new ArrayList();
				foreach (ABL_forwardref ref2 in forwardreferences)
				{
					HalfWord loc = ref2.Location;
					ABL_SourceToken token = ref2.Token;
					token.ParentLine = ref2.Sl;
					token.reset();
					currentlibrary = ref2.PreservedCurrentLibrary;
					currentroutine = ref2.PreservedCurrentRoutine;
					try
					{
						token.NoValueYet = false;
						if (token.NoValueYet)
							addfwdref(token, ABL_FwdRefType.HALFWORD, 0, Star.Location.Integer, ref2.Sl);
						// Each type writes the decoded value into store at the reference's
						// location in its own way.
						switch (ref2.Type)
						{
							case ABL_FwdRefType.HALFWORD:
								int value2 = token.decode_address();
                                BaseForm.store.CompilerSetHalfWord(loc.Integer, new HalfWord(value2));
								break;
							case ABL_FwdRefType.CHARACTER:
								int value = token.decode_address();
                                // Stores bits 3 to 8 of the value as a 6-bit character; e.g. value
                                // 0x2B gives (0x2B >> 3) & 0x3f = 5.
                                BaseForm.store.CompilerSetChar(loc.Integer, (value >> 3) & 0x3f);
								break;
							case ABL_FwdRefType.BAFIELD:
								int ba = token.decode_address();
								// A Ba value must be a multiple of 8 no greater than 0x3F8.
								if (ba > 0x3F8)
									throw new ABL_CompileTimeError("Ba too big.", token.ParentLine, currentlibrary.Id);
								if ((ba & 0x7) != 0)
									throw new ABL_CompileTimeError("Ba may not have an octal fraction.", token.ParentLine, currentlibrary.Id);
                                // Clears bits 7 to 13 of the existing half word and puts ba << 4
                                // there; e.g. ba 0x18 gives 0x180, and the largest, 0x3F8, gives
                                // 0x3F80, which fills those bits exactly.
                                BaseForm.store.CompilerSetHalfWord(loc.Integer, (BaseForm.store.getHalfWord(loc.Integer).Integer & 0xFFC07F) | (ba << 4));
								break;
							case ABL_FwdRefType.BMFIELD:
								int bm = token.decode_address();
								if (bm > 0x3F8)
									throw new ABL_CompileTimeError("Bm too big.", token.ParentLine, currentlibrary.Id);
								if ((bm & 0x7) != 0)
									throw new ABL_CompileTimeError("Bm may not have an octal fraction.", token.ParentLine, currentlibrary.Id);
                                // Replaces the low 7 bits with bm >> 3; e.g. bm 0x18 gives 3, and
                                // 0x3F8 gives the largest value, 0x7F.
                                BaseForm.store.CompilerSetHalfWord(loc.Integer, (BaseForm.store.getHalfWord(loc.Integer).Integer & 0xFFFF80) | (bm >> 3));
								break;
						}
						removals.Add(ref2);
					}
					catch (ABL_LabelException e)
					{
						// A reference that can't be resolved yet is not added to removals, so it
						// stays in the list for the next pass or the final report.
						string str = e.Message;
						str = null;
					}
					catch (ABL_CompileTimeError e)
					{
						string str = e.Message;
						str = null;
					}
				}
				// Stops once a pass resolves nothing; otherwise another pass runs over the
				// references that remain.
				if (removals.Count == 0)
				{
					break;
				}
				foreach (object removal in removals)
				{
					forwardreferences.Remove(removal);
				}
				removals.Clear();
			}
			currentlibrary = save_library;
			currentroutine = save_routine;
		}

		//--------------------------------------------------------------
		// Lookup::reportunsatisfiedforwardrefs --- Rebuke ungenerated code.
		//
		// Report anything that isn't done by now.

		public int reportunsatisfiedforwardrefs()
		{
			// Decodes each pending reference once more and counts and reports those that throw;
			// any that now decode are not counted, and none are removed from the list.
			int failures = 0;
			ABL_libraryobj libraryob = currentlibrary;
			ABL_routineobj routineob = currentroutine;
			foreach (ABL_forwardref ref2 in forwardreferences)
			{
				HalfWord loc = ref2.Location;
				ABL_SourceToken token = ref2.Token;
				token.ParentLine = ref2.Sl;
				token.reset();
				currentlibrary = ref2.PreservedCurrentLibrary;
				currentroutine = ref2.PreservedCurrentRoutine;
				try
				{
					token.NoValueYet = false;
					token.decode_address();
				}
				catch (ABL_LabelException e)
				{
					++failures;
					// A label error with no routine or library number is given those of the
					// reference's saved context.
					if (e.routinenumber < 0) e.routinenumber = CurrentRoutine.Id;
					if (e.librarynumber < 0) e.librarynumber = CurrentLibrary.Id;
					errortextbox.Text += e.Message;
				}
				catch (ABL_CompileTimeError e)
				{
					++failures;
					// Other compile-time errors are reported with the reference's line number and
					// expression text.
					errortextbox.Text += ("Error in line "+(ref2.LineNumber)+", in expression '"+(token.TokenString)+"'.  "+(e.Message)+"\r\n");
				}
			}
			currentlibrary = libraryob;
			currentroutine = routineob;
			// The result is the number of failed references, and zero when every one decoded.
			return failures;
		}

	}
}
