/*
 * Emulates the instruction cycle of a machine whose state lives in the shared Register object.
 * executioner fetches the word addressed by the active control register (B127 for the user
 * program, B126 under extracode control) through a three-word prefetch buffer, advances that
 * register by 8, and dispatches on the instruction's EasyFunction to the floating-point, test,
 * integer or extracode handlers. The handlers read and write the B-lines, the accumulator and the
 * store in BaseForm.store, charge simulated time through tick, and report breakpoint writes or the
 * end of a run through ExecPhase. Run-time exceptions go first to the program's trap table or goto
 * location and are reported as errors only when neither handles them. displayregisters renders
 * registers, I/O and job statistics as RTF each time executioner hands control back to its caller.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text;

namespace atlas
{
	/// <summary>
	/// Apart from the prefetch buffer, the current instruction, the extracode exit flag and the job
	/// timers, all state is read from and written to the Register passed in, the static
	/// BaseForm.store, Trace, the Supervisor and the BaseForm.
	/// </summary>
	public class executor
	{
		private RichTextBox activityreport;
		private Register reg;
		/// <summary>
		/// Three reusable Word objects: slot 0 holds the instruction at
		/// current_instruction_buffer_address and slots 1 and 2 hold the words after it.
		/// get_current_instruction rotates them on sequential fetches, so many steps need no store
		/// read.
		/// </summary>
		private Word[] current_instruction_buffer;
		/// <summary>
		/// The address slot 0 was fetched from. Fetch addresses are always multiples of 8, so the
		/// initial -1 makes sure the first fetch reads the store.
		/// </summary>
		private int current_instruction_buffer_address;
		/// <summary>
		/// Refers to slot 0 of the prefetch buffer as it stood at the last fetch. Every handler
		/// decodes its function, Ba, Bm and address half-word from it.
		/// </summary>
		private Word current_instruction;
		/// <summary>
		/// Index 127 is the user program's control register and 126 the extracode control register.
		/// 128 holds the result of the compare orders 150, 152, 170 and 172, and 91 receives the
		/// interrupt address on traps and trapped block creation.
		/// </summary>
		private B_Lines bline;
		private RegisterDisplayMode regDispMode;
		/// <summary>
		/// Set when a hardware instruction obeyed under B126 has both function bits 0x100 and 0x40
		/// set. executioner then returns control to B127 once that instruction has completed.
		/// </summary>
		private bool endextracodecontrol;

		private MenuItem showAllBRegistersMenuItem;

		private Supervisor supervisor;

		/// <summary>
		/// Counts 2048-unit periods of simulated time since extracode 1123 last reset it. tick
		/// compares it with local_timer_limit.
		/// </summary>
		private int local_timer;
		/// <summary>
		/// The limit for local_timer, in 2048-unit periods. Extracode 1123 sets it from its operand
		/// address divided by 8; it starts at 999999999 periods.
		/// </summary>
		private int local_timer_limit;
		/// <summary>
		/// The job-wide limit on reg.instructioninterruptcount. tick throws CTimeExceededException
		/// when the count becomes equal to this value.
		/// </summary>
		private int max_time_limit;
        private BaseForm baseform;


		/// <summary>
		/// Selects B127 as the control register, so execution starts in the user program. Also
		/// clears the local timer and the trace cycle count and marks the prefetch buffer as empty.
		/// </summary>
		public executor ( RichTextBox activityreport, Register reg,
			RegisterDisplayMode regDispMode, bool octaldisplay,
			MenuItem showAllBRegistersMenuItem,
			Supervisor supervisor, int max_time_limit, BaseForm baseform )
		{
			// The three Word objects are created once. After this they are refilled or moved
			// between slots by get_current_instruction, and never replaced by new objects.
			current_instruction_buffer = new Word[3] {new Word((Random) null), new Word((Random) null), new Word((Random) null)};
			this.activityreport = activityreport;
			this.showAllBRegistersMenuItem = showAllBRegistersMenuItem;
			this.reg = reg;
			this.supervisor = supervisor;
			this.regDispMode = regDispMode;
			current_instruction_buffer_address = -1;
			bline = reg.BRegisters;
			this.reg.controlregisternumber = 127;
			local_timer = 0;
			local_timer_limit = 999999999;
			this.max_time_limit = max_time_limit;
            this.baseform = baseform;
			// Resets the trace cycle counter, so a new executor starts counting from zero.
			Trace.cycle = 0;
		}

		/// <summary>
		/// True while B126 is the program counter, that is from enterextracodecontrol until
		/// something puts 127 back.
		/// </summary>
		public bool UnderExtracodeControl
		{
			get
			{
				return reg.controlregisternumber == 126 ;
			}
		}

		/// <summary>
		/// Changing the display mode redraws the register panel at once.
		/// </summary>
		public RegisterDisplayMode RegDispMode
		{
			set
			{
				regDispMode = value;
				displayregisters ();
			}
		}

		/// <summary>
		/// Builds a complete RTF document in Courier New at 8 point (\fs16 counts half-points). In
		/// its colour table \cf3 selects red. The register, I/O and job-statistics sections follow,
		/// each one closing the previous paragraph group and opening a new one.
		/// </summary>
		public void displayregisters ()
		{
			StringBuilder s = new StringBuilder ( @"{\rtf1\ansi\deff0 {\fonttbl {\f0\fmodern\fcharset0\fprq1 Courier New;}}\f0 \fs16 " );
			s.Append ( @"{\colortbl;\red0\green0\blue0;\red255\green0\blue255;\red255\green0\blue0;\red0\green0\blue255;} " );
			s.Append ( @"{\pard \sa0");
			s.Append ( reg.displayregs ( regDispMode, showAllBRegistersMenuItem.Checked ) );
			s.Append ( reg.IOreport () );

            s.Append(display_job_stats());
			// When reg.error_report holds a message, such as the one executioner sets after an
			// untrapped run-time exception, it is added as a red paragraph in colour 3.
			if ( reg.error_report != null )
			{
				s.Append ( @"\par}{\pard \sa0 {\cf3 " + reg.error_report + "}" );
			}
			// Closes the last paragraph group, adds an empty paragraph and closes the document
			// group opened at the start.
			s.Append ( @"\par}{\pard \sa0 \par}}" );
			// Assigning the whole Rtf text redraws the panel in one step. The output windows are
			// refreshed afterwards so they match the state just shown.
			activityreport.Rtf = s.ToString ();
			reg.Inputoutput.updateoutputwindows ();
		}

        /// <summary>
        /// Returns an RTF fragment that begins with \par} to close the preceding paragraph group;
        /// the caller's final append closes the group opened here. The instruction count is shown
        /// in units of 2048 ticks, as tick accumulates it.
        /// </summary>
        private StringBuilder display_job_stats()
        {
            StringBuilder s = new StringBuilder(@"\par}{\pard \sa0 ");
            s.AppendFormat("Instruction count (*2K) = {0,0:d} ", reg.instructioninterruptcount);
            s.AppendFormat("Drum Transfers = {0,0:d} ", BaseForm.store.Drum_transfer_count);
            s.AppendFormat("Store Blocks = {0,0:d}", BaseForm.store.User_block_count);
            return s;
        }

        /// <summary>
        /// Obeys instructions in a loop until the caller is needed: at a breakpoint, after a single
        /// step, after a breakpoint was stored over, at the end of the program, or on an untrapped
        /// error. overridebreakpoint lets the first fetch go past a breakpoint at the current
        /// address, as when resuming from it. Exceptions other than the two caught types propagate
        /// to the caller.
        /// </summary>
        public ExecPhase executioner(bool singleshot, bool overridebreakpoint,
            bool fixedstorevisible)
		 {
			// Set when the previous instruction stored over a breakpoint. The next pass through
			// the loop redraws and returns before anything else is fetched.
			bool yes_yes_update_display = false;
			while ( true )
			{
				try
				{
					if ( yes_yes_update_display )
					{
						displayregisters ();
                        BaseForm.store.ReviewDisplays();
						return ExecPhase.CONTINUING;
					}
					// get_current_instruction throws exceptions if core or drum on that address is undefined
					if ( !get_current_instruction ( overridebreakpoint ) )
					{
						// A false result means a breakpoint sits at the next instruction address.
						// The control register has not been advanced, so the same instruction is
						// fetched again when execution resumes with overridebreakpoint.
						displayregisters ();
                        BaseForm.store.ReviewDisplays();
						return ExecPhase.CONTINUING;
					}
					// Cleared before each instruction, so only a hardware instruction obeyed in
					// this step can end extracode control.
					endextracodecontrol = false;

					// obey_current_instruction can throw exceptions for invalid instructions
					ExecPhase ep = obey_current_instruction ();
					// A breakpoint write is not an error: the instruction has completed. It is
					// therefore treated as continuing, and the flag delays the redraw and return
					// to the next pass.
					if ( ep == ExecPhase.BREAKPOINT_WRITTEN )
					{
						yes_yes_update_display = true;
						ep = ExecPhase.CONTINUING;
					}
					// Any result other than CONTINUING ends the run and is handed back after the
					// display is refreshed. Examples are STOPPED from extracodes 1117 or 1142 and
					// ENDING_COMPILING from 1142.
					if ( ep != ExecPhase.CONTINUING || ep == ExecPhase.STOPPED )
					{
						displayregisters ();
						BaseForm.store.ReviewDisplays();
						return ep;
					}
					// Checked after the instruction, so the whole exit instruction runs under B126
					// before B127 takes over again.
					if ( endextracodecontrol )
						reg.controlregisternumber = 127;
					// A single step returns only once control is back on B127, so a whole
					// extracode routine counts as one step unless fixedstorevisible is set.
					if ( singleshot && (reg.controlregisternumber == 127 || fixedstorevisible) )
					{
						displayregisters ();
                        BaseForm.store.ReviewDisplays();
						return ExecPhase.CONTINUING;
					}
					// Only the first fetch of a call may pass a breakpoint; every later fetch
					// stops at any breakpoint it reaches.
					overridebreakpoint = false;
				}
				catch ( AtlasRunTimeException e )
				{
					// processAtlasRunTimeException returns true when neither the trap table nor
					// the goto location handles the event. The message is then reported, with a
					// note if it arose inside an extracode routine, and control goes back to B127
					// before ERROR is returned.
					if ( processAtlasRunTimeException ( e.TrapNumber,
						e.ValueOfB91, e.Message ) )
					{
						reg.error_report = e.Message +
							(reg.controlregisternumber==126?"(found under extracode control).":"");
						displayregisters ();
                        BaseForm.store.ReviewDisplays();
						if ( reg.controlregisternumber == 126 )
							reg.controlregisternumber = 127;
						return ExecPhase.ERROR;
					}

					// When the trap was handled, B127 already points at the trap procedure or the
					// goto location, so the loop carries on from there under the same single-step
					// rule.
					if ( singleshot && (reg.controlregisternumber == 127 || fixedstorevisible) )
					{
						displayregisters ();
                        BaseForm.store.ReviewDisplays();
						return ExecPhase.CONTINUING;
					}
				}
				catch ( Block_creation_exception )
				{
					// Saves the active control register in B91 and continues at
					// goto_on_trapped_block_creation, the address stored by extracode 1135.
					bline[91] = bline[reg.controlregisternumber];
					bline[reg.controlregisternumber] = BaseForm.store.goto_on_trapped_block_creation;
					if ( singleshot && (reg.controlregisternumber == 127 || fixedstorevisible) )
					{
						displayregisters ();
                        BaseForm.store.ReviewDisplays();
						return ExecPhase.CONTINUING;
					}
				}
			}
		}

		/// <summary>
		/// Searches the store's block list one block at a time for this block number. Used to make
		/// sure the trap table's block exists before it is read.
		/// </summary>
		private bool block_exists ( int number )
		{
            foreach (Block currentblock in BaseForm.store.Store_Blocks)
            {
				if ( currentblock.BlockNumber == number )
					return true;
			}
			return false;
		}


		/// <summary>
		/// Handles a run-time event in the program's own terms. B91 receives the interrupt address
		/// and then the trap table address is read. If the table's block exists and the entry for
		/// trapnumber names a procedure, that procedure is entered and false is returned. Otherwise
		/// the goto location half-word decides. Returns true whenever the event must be reported as
		/// an error.
		/// </summary>
		private bool processAtlasRunTimeException ( int trapnumber, int valueofb91, string message )
		{
			/* The extracode 1136 for trap setting assumes
			 * that these procedures do not use trappable arithmetic or
			 * otherwise introduce a recursive trap event
			 */

			// Update the Interrupt address
			bline[91] = valueofb91;


			// 127 if the user program is; 126  if not.
			bool setmode = UnderExtracodeControl;
			// The trap table half-word is read with control register number 126 in force. If the
			// caller was in the user program, 127 is restored straight afterwards; a caller
			// already under extracode control is left as it was.
			if ( !setmode )
				reg.controlregisternumber = 126;

			int hh = BaseForm.store.getHalfWord ( 14680184 ).Integer; /* address for trap table */

			if ( !setmode )
				reg.controlregisternumber = 127;

			// Bits 12 to 23 of the table address give its block number; for example 0x2A018 gives
			// block 0x2A. A missing block is treated as no table by substituting 8388608, the
			// value the code treats as unset.
			if ( !block_exists(( hh & 16773120 ) >> 12 ) )
			{
				hh = 8388608;
			}

			// Each table entry is one word, 8 address units, so trap 5 with the table at 0x2A000
			// reads 0x2A028. A negative trap number skips the table altogether.
			if ( hh != 8388608 && trapnumber >= 0 )
			{
				Word ww = BaseForm.store.getWord ( hh + (trapnumber<<3) );
				int p = ww.half_word[0].Integer;  /* trap procedure's address */

				if ( p != 8388608 )
				{
					// Bits 3 to 9 of the entry's second half-word name the link B-line: 0x58 &
					// 1016 is 0x58, and shifting right by 3 gives B11. That line receives B127
					// less 8, which undoes the increment made at fetch.
					int qq = ww.half_word[1].Integer&1016 ;
					bline[qq>>3] = bline[127]-8;
					bline[127] = p;
					reg.controlregisternumber = 127;
					return false; // ? back to continue execuation
				}
			}

			// Reached when there is no table handler for this trap.
			int gg = BaseForm.store.getHalfWord ( 14680188 ).Integer;  /* address for goto location */

			BaseForm.store.ReviewDisplays();

			// A zero or negative goto location leaves B127 alone and the event is reported. A
			// positive one moves B127 to it with the low three bits cleared. Low bits of 1 then
			// continue from there, while 0, 2 or any other value report the error after B127 has
			// already been moved.
			if ( gg > 0 )
			{
				bline[127] = gg & 16777208;

				switch ( gg & 7 )
				{
					case 0:
					case 2:
						return true;  // fail to next
					case 1:
						return false;
					default:
						return true;   // cannot happen
				}
			}

			return true;
		}

		// This actually gets the instruction *after* the CR instruction
		// corresponds to 1795 in v-mach
		private bool get_current_instruction ( bool overridebreakpoint )
		{
			// Returns false without changing any state when a breakpoint is set at the address in
			// the active control register, unless overridebreakpoint is true.
			if ( BaseForm.store.isbreakpoint ( bline[reg.controlregisternumber] ) && !overridebreakpoint )
				return false;
			int yy = bline[reg.controlregisternumber];
			// Clearing the low three bits gives the word address of the instruction; for example
			// B127 = 0x1234C gives 0x12348.
			int addr = yy & 16777208;

            try
            {
			    // Sequential fetch. Store words are read in aligned pairs. At an address with bit
			    // 3 set, the next pair is read into slots 1 and 2; at a multiple of 16, slot 1 is
			    // taken from the word already in slot 2. So 0x108 reads 0x110 and 0x118, then
			    // 0x110 needs no read, then 0x118 reads 0x120 and 0x128.
			    if ( addr == current_instruction_buffer_address + 8)
			    {
				    // The old slot-0 object is moved into slot 1 or 2 instead of allocating a new
				    // Word.
				    Word temp_word = current_instruction_buffer[0];
				    current_instruction_buffer[0] = current_instruction_buffer[1];
				    if ( (addr & 8) != 0 )
				    {
					    current_instruction_buffer[1] = temp_word;
					    current_instruction_buffer[1].copy(BaseForm.store.getWord(addr + 8, true));	 // hardware read
					    current_instruction_buffer[2].copy(BaseForm.store.getWord(addr + 16, true));	 // hardware read
				    }
				    else
				    {
					    current_instruction_buffer[1] = current_instruction_buffer[2];
					    current_instruction_buffer[2] = temp_word;
				    }
			    }
			    else
			    {
                    // Non-sequential fetch, as after a jump or on the first fetch. It reads the
                    // instruction and the next word, and also the word after that when bit 3 is
                    // set, leaving the buffer in the state the sequential path expects.
                    current_instruction_buffer[0].copy(BaseForm.store.getWord(addr, true));	// hardware read
                    current_instruction_buffer[1].copy(BaseForm.store.getWord(addr + 8, true));	// hardware read
                    if ((addr & 8) != 0)
                    {
                        current_instruction_buffer[2].copy(BaseForm.store.getWord(addr + 16, true));	// hardware read
                    }
			    }
            }
            catch (SVOperandException fixitexception)
            {
                // A failed operand read during instruction fetch is raised again as an instruction
                // exception that wraps the original.
                throw new SVInstructionException(fixitexception);
            }

			// The counter is advanced before the instruction is obeyed. Jumps therefore overwrite
			// the advanced value, and trap handling subtracts 8 to get back to the instruction's
			// address.
			Trace.suspend ();
			bline[reg.controlregisternumber] += 8;    // increment (possibly negative) instruction counter register
			Trace.unsuspend ();

			current_instruction = current_instruction_buffer[0];
			// Recording the address here lets the next fetch recognise a sequential step.
			current_instruction_buffer_address = addr;

            // Addresses are not traced inside extracode routines unless the fixed store is
            // displayed.
            if (reg.controlregisternumber != 126 || baseform.DisplayFixedStore)
                Trace.address(yy);


			return true;
		}

		// v-mach line 3477
		private ExecPhase obey_current_instruction ()
		{
			// Resets the accumulator-overflow update flag, and just below the host's last_updated
			// record, so both reflect only the instruction about to be obeyed.
			reg.Accumulator.accumulator_overflow.accumulator_overflow_set_updated = false;
			int instruction_to_obey = current_instruction.EasyFunction;

            if (reg.controlregisternumber != 126 || baseform.DisplayFixedStore)
                Trace.instruction(current_instruction);

			reg.Emulator_host.last_updated.clear ();

			// EasyFunction values below 1000 are hardware orders, divided by hundreds: 300-399
			// floating point, 200-299 tests, 100-199 B-line integer; anything below 100 is
			// illegal. Values of 1000 and above are extracodes. Each hardware order costs one tick
			// here, and the test and integer handlers charge one more.
			if ( instruction_to_obey < 1000 )   // hardware instruction?
			{
				tick ( 1 );

				// note for the internal working of extracode control we have hacked in a single instruction
				// which is not treated as an Extracode instruction
				endextracodecontrol = (current_instruction.Function & 0x140) == 0x140 && reg.controlregisternumber == 126;
				if ( instruction_to_obey >= 300 )
				{
					return obey_current_hardware_floating_point_instruction ( instruction_to_obey );
				}
				if ( instruction_to_obey >= 200 )
				{
					return obey_current_hardware_test_instruction ( instruction_to_obey );
				}
				if ( instruction_to_obey >= 100 )
				{
					return obey_current_hardware_integer_instruction ( instruction_to_obey );
				}
				throw new AtlasRunTimeException ( "ILLEGAL INSTRUCTION attempted. " +
					instruction_display (), 134217728 );
			}

			return obey_current_extracode (); // moved off
		}

		/// <summary>
		/// Obeys accumulator orders 300-377. Most orders load the operand word at the doubly
		/// modified address, combine it with the accumulator, and then standardise, round or check
		/// for exponent overflow as the order requires. Codes that behave like another code call
		/// this method recursively and set fpf to NONE, because the inner call has already written
		/// the trace record at its end. Multiplies add one tick and divides add three.
		/// </summary>
		private ExecPhase obey_current_hardware_floating_point_instruction ( int easy_function )
		{
			// Chooses the trace record written after the switch: the accumulator for TO_ACC, the
			// stored word for AM_TO_STORE and AL_TO_STORE, and nothing for NONE.
			TypeOfFloatingPointOperation fpf = TypeOfFloatingPointOperation.TO_ACC;
			switch ( easy_function )
			{
				// Clearing acc.moremantissa first makes 300-302 single-length operations. 310 and
				// 311 skip that clear and so combine with whatever the lower half already holds.
				case 300:
					reg.Accumulator.acc.moremantissa = 0;
					reg.Accumulator.operand.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.operand.moremantissa = 0;
					reg.Accumulator.add ( false, false );
					reg.Accumulator.acc.standardise ();
					reg.Accumulator.acc.checkforexponentoverflow ();
					break;
				case 301:
					reg.Accumulator.acc.moremantissa = 0;
					reg.Accumulator.operand.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.operand.moremantissa = 0;
					reg.Accumulator.subtract ( false, false );
					reg.Accumulator.acc.standardise ();
					reg.Accumulator.acc.checkforexponentoverflow ();
					break;
				case 302:
					reg.Accumulator.acc.moremantissa = 0;
					reg.Accumulator.operand.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.operand.moremantissa = 0;
					reg.Accumulator.reversesubtract ( false, false );
					reg.Accumulator.acc.standardise ();
					reg.Accumulator.acc.checkforexponentoverflow ();
					break;
				case 303:
					obey_current_hardware_floating_point_instruction ( 302 );
					fpf = TypeOfFloatingPointOperation.NONE;
					break;
				// 304 and 305 replace the accumulator instead of combining with it; 305 negates
				// the loaded value before standardising.
				case 304:
					reg.Accumulator.acc.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.acc.moremantissa = 0;
					reg.Accumulator.acc.standardise ();
					reg.Emulator_host.last_updated.acc_updated = true;
					break;
				case 305:
					reg.Accumulator.acc.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.acc.moremantissa = 0;
					reg.Accumulator.acc.negate ( false, reg.Accumulator.accumulator_overflow );
					reg.Accumulator.acc.standardise ();
					reg.Accumulator.acc.checkforexponentoverflow ();
					reg.Emulator_host.last_updated.acc_updated = true;
					break;
				case 306:
					obey_current_hardware_floating_point_instruction ( 304 );
					fpf = TypeOfFloatingPointOperation.NONE;
					break;
				case 307:
					obey_current_hardware_floating_point_instruction ( 306 );
					fpf = TypeOfFloatingPointOperation.NONE;
					break;

				// Same as 300 and 301, but acc.moremantissa is not cleared first.
				case 310:
					reg.Accumulator.operand.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.operand.moremantissa = 0;
					reg.Accumulator.add ( false, false );
					reg.Accumulator.acc.standardise ();
					reg.Accumulator.acc.checkforexponentoverflow ();
					break;
				case 311:
					reg.Accumulator.operand.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.operand.moremantissa = 0;
					reg.Accumulator.subtract ( false, false );
					reg.Accumulator.acc.standardise ();
					reg.Accumulator.acc.checkforexponentoverflow ();
					break;
				case 312:
					obey_current_hardware_floating_point_instruction ( 302 );
					fpf = TypeOfFloatingPointOperation.NONE;
					break;
				case 313:
					obey_current_hardware_floating_point_instruction ( 302 );
					fpf = TypeOfFloatingPointOperation.NONE;
					break;
				// 314 and 315 load without standardising. 315 negates with true as the first
				// argument to negate, where 305 passes false.
				case 314:
					reg.Accumulator.acc.getword ( contents_of_doubly_modified_address () );
					reg.Emulator_host.last_updated.acc_updated = true;
					break;
				case 315:
					reg.Accumulator.acc.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.acc.negate ( true, reg.Accumulator.accumulator_overflow );
					reg.Accumulator.acc.checkforexponentoverflow ();
					reg.Emulator_host.last_updated.acc_updated = true;
					break;
				case 316:
					obey_current_hardware_floating_point_instruction ( 306 );
					fpf = TypeOfFloatingPointOperation.NONE;
					break;
				case 317:
					obey_current_hardware_floating_point_instruction ( 306 );
					fpf = TypeOfFloatingPointOperation.NONE;
					break;
				// 320-322 repeat 300-302 with true as the first flag to the accumulator operation,
				// and add a rounding step after standardising.
				case 320:
					reg.Accumulator.acc.moremantissa = 0;
					reg.Accumulator.operand.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.operand.moremantissa = 0;
					reg.Accumulator.add ( true, false );
					reg.Accumulator.acc.standardise ();
					reg.Accumulator.acc.round ();
					reg.Accumulator.acc.checkforexponentoverflow ();
					break;
				case 321:
					reg.Accumulator.acc.moremantissa = 0;
					reg.Accumulator.operand.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.operand.moremantissa = 0;
					reg.Accumulator.subtract ( true, false );
					reg.Accumulator.acc.standardise ();
					reg.Accumulator.acc.round ();
					reg.Accumulator.acc.checkforexponentoverflow ();
					break;
				case 322:
					reg.Accumulator.acc.moremantissa = 0;
					reg.Accumulator.operand.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.operand.moremantissa = 0;
					reg.Accumulator.reversesubtract ( true, false );
					reg.Accumulator.acc.standardise ();
					reg.Accumulator.acc.round ();
					reg.Accumulator.acc.checkforexponentoverflow ();
					break;
				case 323:
					obey_current_hardware_floating_point_instruction ( 322 );
					fpf = TypeOfFloatingPointOperation.NONE;
					break;
				case 324:
					obey_current_hardware_floating_point_instruction ( 304 );
					fpf = TypeOfFloatingPointOperation.NONE;
					break;
				case 325:
					obey_current_hardware_floating_point_instruction ( 305 );
					fpf = TypeOfFloatingPointOperation.NONE;
					break;
				case 326:
					obey_current_hardware_floating_point_instruction ( 306 );
					fpf = TypeOfFloatingPointOperation.NONE;
					break;
				case 327:
					obey_current_hardware_floating_point_instruction ( 306 );
					fpf = TypeOfFloatingPointOperation.NONE;
					break;
				// 330-332 pass true as the second flag and stop after the operation, with no
				// standardise and no exponent overflow check.
				case 330:
					reg.Accumulator.acc.moremantissa = 0;
					reg.Accumulator.operand.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.operand.moremantissa = 0;
					reg.Accumulator.add ( false, true );
					break;
				case 331:
					reg.Accumulator.acc.moremantissa = 0;
					reg.Accumulator.operand.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.operand.moremantissa = 0;
					reg.Accumulator.subtract ( false, true );
					break;
				case 332:
					reg.Accumulator.acc.moremantissa = 0;
					reg.Accumulator.operand.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.operand.moremantissa = 0;
					reg.Accumulator.reversesubtract ( false, true );
					break;
				case 333:
					obey_current_hardware_floating_point_instruction ( 332 );
					fpf = TypeOfFloatingPointOperation.NONE;
					break;
				// 334 loads without standardising and clears the lower half; 335 also negates and
				// checks exponent overflow.
				case 334:
					reg.Accumulator.acc.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.acc.moremantissa = 0;
					reg.Emulator_host.last_updated.acc_updated = true;
					break;
				case 335:
					reg.Accumulator.acc.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.acc.moremantissa = 0;
					reg.Accumulator.acc.negate ( true, reg.Accumulator.accumulator_overflow );
					reg.Accumulator.acc.checkforexponentoverflow ();
					reg.Emulator_host.last_updated.acc_updated = true;
					break;
				case 336:
					obey_current_hardware_floating_point_instruction ( 334 );
					fpf = TypeOfFloatingPointOperation.NONE;
					break;
				case 337:
					obey_current_hardware_floating_point_instruction ( 334 );
					fpf = TypeOfFloatingPointOperation.NONE;
					break;
				// 340 and 341 work on the accumulator alone and read no operand, although the
				// trace still records the doubly modified address.
				case 340:
					reg.Accumulator.acc.standardise ();
					reg.Accumulator.acc.checkforexponentoverflow ();
					reg.Emulator_host.last_updated.acc_updated = true;
					break;
				case 341:
					reg.Accumulator.acc.checkforexponentoverflow ();
					reg.Emulator_host.last_updated.acc_updated = true;
					break;
				// 342 and 343 are single-length multiplies with the lower half cleared beforehand;
				// each charges one extra tick.
				case 342:
					reg.Accumulator.acc.moremantissa = 0;
					reg.Accumulator.operand.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.operand.moremantissa = 0;
					reg.Accumulator.multiply ();
					reg.Accumulator.acc.standardise ();
					tick ( 1 );
					break;
				case 343:
					reg.Accumulator.acc.moremantissa = 0;
					reg.Accumulator.operand.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.operand.moremantissa = 0;
					reg.Accumulator.multiply ();
					reg.Accumulator.acc.negate ( false, reg.Accumulator.accumulator_overflow );
					reg.Accumulator.acc.checkforexponentoverflow ();
					tick ( 1 );
					break;
				// 344 loads only the less significant half. 345 then sets the whole 42-bit upper
				// mantissa to copies of bit 38 of the lower half, so it is all ones or all zeros.
				case 344:
					reg.Accumulator.acc.getlesssignificantword ( contents_of_doubly_modified_address () );
					reg.Emulator_host.last_updated.acc_updated = true;
					break;
				case 345:
					reg.Accumulator.acc.getlesssignificantword ( contents_of_doubly_modified_address () );
					reg.Accumulator.acc.mantissa = (reg.Accumulator.acc.moremantissa & 0x4000000000L) == 0 ? 0 : 0x3FFFFFFFFFFL;
					reg.Emulator_host.last_updated.acc_updated = true;
					break;
				// 346 stores the accumulator at the operand address and then clears it; the
				// AM_TO_STORE trace reads the stored word back.
				case 346:
					reg.Accumulator.acc.setWord ( contents_of_doubly_modified_address () );
					reg.Accumulator.acc.clear ();
					reg.Emulator_host.last_updated.acc_updated = true;
					fpf = TypeOfFloatingPointOperation.AM_TO_STORE;
					break;
				// 347 stores the lower half and clears it, leaving the upper half unchanged.
				case 347:
					reg.Accumulator.acc.setlsword ( contents_of_doubly_modified_address () );
					reg.Accumulator.acc.moremantissa = 0;
					reg.Emulator_host.last_updated.acc_updated = true;
					fpf = TypeOfFloatingPointOperation.AL_TO_STORE;
					break;
				case 350:
					obey_current_hardware_floating_point_instruction ( 340 );
					fpf = TypeOfFloatingPointOperation.NONE;
					break;
				case 351:
					obey_current_hardware_floating_point_instruction ( 341 );
					fpf = TypeOfFloatingPointOperation.NONE;
					break;
				// 352 multiplies by the operand with its exponent forced to zero, keeping the
				// lower half. Bit 39 of the lower half is then made equal to bit 39 of the upper
				// mantissa, so a mantissa with 0x8000000000 set sets the same bit in moremantissa.
				case 352:
					reg.Accumulator.operand.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.operand.moremantissa = 0;
					reg.Accumulator.operand.Exponent = 0;
					reg.Accumulator.multiply ();
					if ( (reg.Accumulator.acc.mantissa & 0x8000000000L) == 0 )
						reg.Accumulator.acc.moremantissa &= 0x7FFFFFFFFFL;
					else
						reg.Accumulator.acc.moremantissa |= 0x8000000000L;
					reg.Accumulator.acc.checkforexponentoverflow ();
					tick ( 1 );
					break;
				// 353 negates the accumulator first and then performs the 352 multiply.
				case 353:
					reg.Accumulator.acc.negate ( false, reg.Accumulator.accumulator_overflow );
					reg.Accumulator.operand.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.operand.moremantissa = 0;
					reg.Accumulator.multiply ();
					if ( (reg.Accumulator.acc.mantissa & 0x8000000000L) == 0 )
						reg.Accumulator.acc.moremantissa &= 0x7FFFFFFFFFL;
					else
						reg.Accumulator.acc.moremantissa |= 0x8000000000L;
					reg.Accumulator.acc.checkforexponentoverflow ();
					reg.Emulator_host.last_updated.acc_updated = true;
					tick ( 1 );
					break;
				// 354 adds 1 to the upper mantissa when bit 38 of the lower half is set.
				case 354:
					if ( (reg.Accumulator.acc.moremantissa & 0x4000000000L) != 0 )
						reg.Accumulator.acc.mantissa += 1;
					reg.Emulator_host.last_updated.acc_updated = true;
					break;
				// 355 sets the upper mantissa to 43 one bits when acc.Ls is true and to zero
				// otherwise, then standardises.
				case 355:
					reg.Accumulator.acc.mantissa = reg.Accumulator.acc.Ls ? 0x7FFFFFFFFFFL : 0;
					reg.Accumulator.acc.standardise ();
					break;
				// 356 and 357 store the upper or lower half without clearing anything.
				case 356:
					reg.Accumulator.acc.setWord ( contents_of_doubly_modified_address () );
					fpf = TypeOfFloatingPointOperation.AM_TO_STORE;
					break;
				case 357:
					reg.Accumulator.acc.setlsword ( contents_of_doubly_modified_address () );
					fpf = TypeOfFloatingPointOperation.AL_TO_STORE;
					break;
				// 360 and 361 round the accumulator in place; 360 standardises first.
				case 360:
					reg.Accumulator.acc.standardise ();
					reg.Accumulator.acc.round ();
					reg.Accumulator.acc.checkforexponentoverflow ();
					reg.Emulator_host.last_updated.acc_updated = true;
					break;
				case 361:
					reg.Accumulator.acc.round ();
					reg.Accumulator.acc.checkforexponentoverflow ();
					reg.Emulator_host.last_updated.acc_updated = true;
					break;
				// 362 and 363 are rounded multiplies. 363 negates the operand, not the
				// accumulator, before multiplying.
				case 362:
					reg.Accumulator.acc.moremantissa = 0;
					reg.Accumulator.operand.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.operand.moremantissa = 0;
					reg.Accumulator.multiply ();
					reg.Accumulator.acc.standardise ();
					reg.Accumulator.acc.round ();
					reg.Accumulator.acc.checkforexponentoverflow ();
					tick ( 1 );
					break;
				case 363:
					reg.Accumulator.acc.moremantissa = 0;
					reg.Accumulator.operand.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.operand.moremantissa = 0;
					reg.Accumulator.operand.negate ( false, reg.Accumulator.accumulator_overflow );
					reg.Accumulator.multiply ();
					reg.Accumulator.acc.standardise ();
					reg.Accumulator.acc.round ();
					reg.Accumulator.acc.checkforexponentoverflow ();
					tick ( 1 );
					break;
				// 364 shifts the double-length mantissa left by three places. Bits 36-38 of the
				// 39-bit lower half move into the bottom of the 42-bit upper half. For example,
				// moremantissa 0x7000000000 adds 7 to mantissa and itself becomes 0.
				case 364:
					reg.Accumulator.acc.mantissa = ((reg.Accumulator.acc.mantissa << 3) &
						0x3FFFFFFFFFFL) | reg.Accumulator.acc.moremantissa >> 36;
					reg.Accumulator.acc.moremantissa = (reg.Accumulator.acc.moremantissa << 3) & 0x7FFFFFFFFFL;
					reg.Emulator_host.last_updated.acc_updated = true;
					break;
				// 365 shifts right by three places. The lower half is updated first because it
				// needs the old low three bits of the upper mantissa. Shifting left 24 and then
				// right 27 in a 64-bit long sign-extends from bit 39, so mantissa 0x8000000000
				// becomes 0x3F000000000.
				case 365:
					reg.Accumulator.acc.moremantissa = (reg.Accumulator.acc.moremantissa >> 3)
						| ((reg.Accumulator.acc.mantissa & 0x7L) << 36);
					reg.Accumulator.acc.mantissa = ((reg.Accumulator.acc.mantissa << 24) >> 27) & 0x3FFFFFFFFFFL;
					reg.Emulator_host.last_updated.acc_updated = true;
					break;
				// 366 takes the absolute value of the accumulator and 367 that of the loaded
				// operand; both work single-length and standardise afterwards.
				case 366:
					reg.Accumulator.acc.moremantissa = 0;
					if ( reg.Accumulator.acc.Negative )
						reg.Accumulator.acc.negate ( false, reg.Accumulator.accumulator_overflow );
					reg.Accumulator.acc.standardise ();
					reg.Emulator_host.last_updated.acc_updated = true;
					break;
				case 367:
					reg.Accumulator.acc.moremantissa = 0;
					reg.Accumulator.acc.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.acc.moremantissa = 0;
					if ( reg.Accumulator.acc.Negative )
						reg.Accumulator.acc.negate ( false, reg.Accumulator.accumulator_overflow );
					reg.Accumulator.acc.standardise ();
					reg.Emulator_host.last_updated.acc_updated = true;
					break;
				case 370:
					obey_current_hardware_floating_point_instruction ( 340 );
					fpf = TypeOfFloatingPointOperation.NONE;
					break;
				case 371:
					obey_current_hardware_floating_point_instruction ( 341 );
					fpf = TypeOfFloatingPointOperation.NONE;
					break;
				// 372 and 373 multiply without clearing the lower half first, and afterwards clear
				// its bit 39. 373 negates the accumulator beforehand.
				case 372:
					reg.Accumulator.operand.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.operand.moremantissa = 0;
					reg.Accumulator.multiply ();
					reg.Accumulator.acc.moremantissa &= 0x7FFFFFFFFFL;
					reg.Accumulator.acc.checkforexponentoverflow ();
					tick ( 1 );
					break;
				case 373:
					reg.Accumulator.acc.negate ( false, reg.Accumulator.accumulator_overflow );
					reg.Accumulator.operand.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.operand.moremantissa = 0;
					reg.Accumulator.multiply ();
					reg.Accumulator.acc.moremantissa &= 0x7FFFFFFFFFL;
					reg.Accumulator.acc.checkforexponentoverflow ();
					tick ( 1 );
					break;
				// 374 alone standardises, rounds and clears the lower half after dividing. 375 and
				// 377 do not clear acc.moremantissa before calling divide, whereas 374 and 376 do.
				case 374:
					reg.Accumulator.acc.moremantissa = 0;
					reg.Accumulator.operand.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.operand.moremantissa = 0;
					reg.Accumulator.divide ( 374 );
					reg.Accumulator.acc.standardise ();
					reg.Accumulator.acc.round ();
					reg.Accumulator.acc.moremantissa = 0;
					reg.Accumulator.acc.checkforexponentoverflow ();
					tick ( 3 );
					break;
				case 375:
					reg.Accumulator.operand.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.operand.moremantissa = 0;
					reg.Accumulator.divide ( 375 );
					tick ( 3 );
					break;
				case 376:
					reg.Accumulator.acc.moremantissa = 0;
					reg.Accumulator.operand.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.operand.moremantissa = 0;
					reg.Accumulator.divide ( 376 );
					tick ( 3 );
					break;
				case 377:
					reg.Accumulator.operand.getword ( contents_of_doubly_modified_address () );
					reg.Accumulator.operand.moremantissa = 0;
					reg.Accumulator.divide ( 377 );
					tick ( 3 );
					break;
					
				default:
					throw new AtlasRunTimeException ( "ILLEGAL INSTRUCTION attempted. " +
						instruction_display (), 134217728 );
			}
			// The store forms trace the word now in the store, read back from the same address.
			switch ( fpf )
			{
				case TypeOfFloatingPointOperation.AM_TO_STORE:
				case TypeOfFloatingPointOperation.AL_TO_STORE:
					Trace.accd ( new floating(contents_of_doubly_modified_address ()), doubly_modified_address (), fpf );
					break;
				case TypeOfFloatingPointOperation.TO_ACC:
					Trace.accd ( reg.Accumulator.acc, doubly_modified_address (), fpf );
					break;
			}
			return ExecPhase.CONTINUING;
		}
		// 1815
		private ExecPhase obey_current_hardware_test_instruction ( int easy_function )
		{
			// Obeys the conditional orders; a taken branch loads Ba, which is a jump when Ba is
			// 127. 200-207 and 240-247 test Bm and, if it is nonzero, step it by 4 or 8 and load
			// Ba with the raw address half-word. 210-217 test Bm's bit 0, whether it is zero, or
			// its sign. 220-227 test B128, and 234-237 test the accumulator.
			tick ( 1 );

			// note for the internal working of extracode control we have hacked in a single instruction
			// which is not treated as an Extracode instruction
			endextracodecontrol = (current_instruction.Function & 0x140) == 0x140 && reg.controlregisternumber == 126;
			switch ( easy_function )
			{
				case 200: // fall through
				case 204: // fall through
				case 240: // fall through
				case 244:
					// The test reads Bm before it is changed. For 203 with Bm holding 16, the
					// branch is taken and Bm becomes 8; with Bm holding 0, nothing happens.
					if ( bline[current_instruction.BmNumber] != 0 )
					{
						bline[current_instruction.BmNumber] += 4;
						bline[current_instruction.BaNumber] = current_instruction.half_word[1].Integer;
					}
					break;
				case 201: // fall through
				case 205: // fall through
				case 241: // fall through
				case 245:
					if ( bline[current_instruction.BmNumber] != 0 )
					{
						bline[current_instruction.BmNumber] += 8;
						bline[current_instruction.BaNumber] = current_instruction.half_word[1].Integer;
					}
					break;
				case 202: // fall through
				case 206: // fall through
				case 242: // fall through
				case 246:
					if ( bline[current_instruction.BmNumber] != 0 )
					{
						bline[current_instruction.BmNumber] -= 4;
						bline[current_instruction.BaNumber] = current_instruction.half_word[1].Integer;
					}
					break;
				case 203: // fall through
				case 207: // fall through
				case 243: // fall through
				case 247:
					if ( bline[current_instruction.BmNumber] != 0 )
					{
						bline[current_instruction.BmNumber] -= 8;
						bline[current_instruction.BaNumber] = current_instruction.half_word[1].Integer;
					}
					break;
				case 210: // fall through
				case 212: // fall through
				case 250: // fall through
				case 252:
					// 210 and its group branch when bit 0 of Bm is set, and 211 and its group when
					// it is clear.
					if ( (bline[current_instruction.BmNumber] & 1) != 0 )
						bline[current_instruction.BaNumber] = current_instruction.half_word[1].Integer;
					break;
				case 211: // fall through
				case 213: // fall through
				case 251: // fall through
				case 253:
					if ( (bline[current_instruction.BmNumber] & 1) == 0 )
						bline[current_instruction.BaNumber] = current_instruction.half_word[1].Integer;
					break;
				case 214: // fall through
				case 254:
					if ( bline[current_instruction.BmNumber] == 0 )
						bline[current_instruction.BaNumber] = current_instruction.half_word[1].Integer;
					break;
				case 215: // fall through
				case 255:
					if ( bline[current_instruction.BmNumber] != 0 )
						bline[current_instruction.BaNumber] = current_instruction.half_word[1].Integer;
					break;
				case 216: // fall through
				case 256:
					// Shifting left and then right by 8 sign-extends the 24-bit value from bit 23,
					// so 0x800000 counts as negative and 0x7FFFFF as positive.
					if ( (bline[current_instruction.BmNumber] << 8) >> 8 >= 0 )
						bline[current_instruction.BaNumber] = current_instruction.half_word[1].Integer;
					break;
				case 217: // fall through
				case 257:
					if ( (bline[current_instruction.BmNumber] << 8) >> 8 < 0 )
						bline[current_instruction.BaNumber] = current_instruction.half_word[1].Integer;
					break;
				case 220: // fall through
				case 260:
					// 220-223 step Bm as 200-203 do, but decide on B128 instead of Bm.
					// Trace.show_btest logs the value of B128 that was tested.
					Trace.show_btest ( bline[128] );
					if ( bline[128] != 0 )
					{
						bline[current_instruction.BmNumber] += 4;
						bline[current_instruction.BaNumber] = current_instruction.half_word[1].Integer;
					}
					break;
				case 221: // fall through
				case 261:
					Trace.show_btest ( bline[128] );
					if ( bline[128] != 0 )
					{
						bline[current_instruction.BmNumber] += 8;
						bline[current_instruction.BaNumber] = current_instruction.half_word[1].Integer;
					}
					break;
				case 222: // fall through
				case 262:
					Trace.show_btest ( bline[128] );
					if ( bline[128] != 0 )
					{
						bline[current_instruction.BmNumber] -= 4;
						bline[current_instruction.BaNumber] = current_instruction.half_word[1].Integer;
					}
					break;
				case 223: // fall through
				case 263:
					Trace.show_btest ( bline[128] );
					if ( bline[128] != 0 )
					{
						bline[current_instruction.BmNumber] -= 8;
						bline[current_instruction.BaNumber] = current_instruction.half_word[1].Integer;
					}
					break;
				// 224-227 load Ba with the singly modified address, so here Bm adds to the
				// destination instead of being tested.
				case 224: // fall through
				case 264:
					Trace.show_btest ( bline[128] );
					if ( bline[128] == 0 )
						bline[current_instruction.BaNumber] = singly_modified_address ();
					break;
				case 225: // fall through
				case 265:
					Trace.show_btest ( bline[128] );
					if ( bline[128] != 0 )
						bline[current_instruction.BaNumber] = singly_modified_address ();
					break;
				case 226: // fall through
				case 266:
					Trace.show_btest ( bline[128] );
					if ( (bline[128] << 8) >> 8 >= 0 )
						bline[current_instruction.BaNumber] = singly_modified_address ();
					break;
				case 227: // fall through
				case 267:
					Trace.show_btest ( bline[128] );
					if ( (bline[128] << 8) >> 8 < 0 )
						bline[current_instruction.BaNumber] = singly_modified_address ();
					break;
				case 234:
					// 234-237 branch to the singly modified address depending on whether the
					// accumulator is zero or negative.
					if ( reg.Accumulator.acc.iszero () )
						bline[current_instruction.BaNumber] = singly_modified_address ();
					break;
				case 235:
					if ( !reg.Accumulator.acc.iszero () )
						bline[current_instruction.BaNumber] = singly_modified_address ();
					break;
				case 236:
					if ( !reg.Accumulator.acc.Negative )
						bline[current_instruction.BaNumber] = singly_modified_address ();
					break;
				case 237:
					if ( reg.Accumulator.acc.Negative )
						bline[current_instruction.BaNumber] = singly_modified_address ();
					break;
				default:
					throw new AtlasRunTimeException ( "ILLEGAL INSTRUCTION attempted. " +
						instruction_display (), 134217728 );
			}
			return ExecPhase.CONTINUING;
		}


		// 1837
		private ExecPhase obey_current_hardware_integer_instruction ( int easy_function )
		{
			// Obeys B-line orders 100-177. 100-107 take the half-word at the singly modified
			// address as the operand and write the result to Ba. 110-117 compute in a similar way
			// but write the result back into that half-word. 120-127 use the address itself as the
			// operand. Many 14x and 16x codes share a case with their 10x or 12x counterpart.
			// Returns BREAKPOINT_WRITTEN when a store write reported a breakpoint.
			int i;
			int ans = 0; // integer answer, b register is set to this
			bool breakpointwritten = false;

			tick ( 1 ); // update the timer

			// note for the internal working of extracode control we have hacked in a single instruction
			// which is not treated as an Extracode instruction
			endextracodecontrol = (current_instruction.Function & 0x140) == 0x140 && reg.controlregisternumber == 126;
			switch ( easy_function )
			{
				case 100:
				case 140:
					// For 100, Ba becomes the operand minus Ba; a half-word of 20 with Ba 5 gives
					// 15. Only the add and subtract forms pass their result to
					// reg.test_for_b_carry.
					ans = contents_of_singly_modified_address () - bline[current_instruction.BaNumber];
					bline[current_instruction.BaNumber] = ans;
					reg.test_for_b_carry ( ans );
					break;
				case 101:
				case 141:
					ans = contents_of_singly_modified_address ();
					bline[current_instruction.BaNumber] = ans;
					break;
				case 102:
				case 142:
					ans = bline[current_instruction.BaNumber] -
						contents_of_singly_modified_address ();
					bline[current_instruction.BaNumber] = ans;
					reg.test_for_b_carry ( ans );
					break;
				case 103:
					ans = -contents_of_singly_modified_address ();
					bline[current_instruction.BaNumber] = ans;
					break;
				case 104:
				case 144:
					ans = bline[current_instruction.BaNumber] +
						contents_of_singly_modified_address ();
					bline[current_instruction.BaNumber] = ans;
					reg.test_for_b_carry ( ans );
					break;
				case 105:
				case 145:
					i = bline[current_instruction.BaNumber];
					// Rotates Ba's 24 bits left by six places before adding: bits 18-23 move to
					// bits 0-5 and bits 0-17 move up, so 0xFC0001 becomes 0x00007F.
					i = ((i & 0xFC0000) >> 18) | ((i & 0x03FFFF) << 6);
					ans = i + contents_of_singly_modified_address ();
					bline[current_instruction.BaNumber] = ans;
					break;
				case 106:
					ans = bline[current_instruction.BaNumber] ^
						contents_of_singly_modified_address ();
					bline[current_instruction.BaNumber] = ans;
					break;
				case 107:
					ans = bline[current_instruction.BaNumber] &
						contents_of_singly_modified_address ();
					bline[current_instruction.BaNumber] = ans;
					break;
				case 110:
					ans = contents_of_singly_modified_address () -
						bline[current_instruction.BaNumber];
					// setHalfWord's result is kept in breakpointwritten and turned into
					// BREAKPOINT_WRITTEN at the end, which makes executioner redraw and return
					// before the next fetch.
					breakpointwritten = BaseForm.store.setHalfWord ( singly_modified_address (), ans );
					reg.test_for_b_carry ( ans );
					break;
				case 111:
					ans = - bline[current_instruction.BaNumber];
					BaseForm.store.setHalfWord ( singly_modified_address (), ans );
					break;
				case 112:
					ans = bline[current_instruction.BaNumber] -
						contents_of_singly_modified_address ();
					breakpointwritten = BaseForm.store.setHalfWord ( singly_modified_address (), ans );
					reg.test_for_b_carry ( ans );
					break;
				case 113:
					ans = bline[current_instruction.BaNumber];
					breakpointwritten = BaseForm.store.setHalfWord ( singly_modified_address (), ans );
					break;
				case 114:
					ans = bline[current_instruction.BaNumber] +
						contents_of_singly_modified_address ();
					breakpointwritten = BaseForm.store.setHalfWord ( singly_modified_address (), ans );
					reg.test_for_b_carry ( ans );
					break;
				case 115:
					ans = bline[current_instruction.BaNumber] +
						contents_of_singly_modified_address ();
					breakpointwritten = BaseForm.store.setHalfWord ( singly_modified_address (), ans );
					break;
				case 116:
					ans = bline[current_instruction.BaNumber] ^
						contents_of_singly_modified_address ();
					breakpointwritten = BaseForm.store.setHalfWord ( singly_modified_address (), ans );
					break;
				case 117:
					ans = bline[current_instruction.BaNumber] &
						contents_of_singly_modified_address ();
					breakpointwritten = BaseForm.store.setHalfWord ( singly_modified_address (), ans );
					break;
				case 120:
				case 160:
					// 120-127 use the singly modified address itself as the operand, so no store
					// read takes place.
					ans = singly_modified_address () - bline[current_instruction.BaNumber];
					bline[current_instruction.BaNumber] = ans;
					reg.test_for_b_carry ( ans );
					break;
				case 121:
				case 161:
					ans = singly_modified_address ();
					bline[current_instruction.BaNumber] = ans;
					break;
				case 122:
				case 162:
					ans = bline[current_instruction.BaNumber] - singly_modified_address ();
					bline[current_instruction.BaNumber] = ans;
					reg.test_for_b_carry ( ans );
					break;
				case 123:
					ans = -singly_modified_address ();
					bline[current_instruction.BaNumber] = ans;
					break;
				case 124:
					ans = bline[current_instruction.BaNumber] + singly_modified_address ();
					bline[current_instruction.BaNumber] = ans;
					reg.test_for_b_carry ( ans );
					break;
				case 125:
					i = bline[current_instruction.BaNumber];
					i = ((i & 0xFC0000) >> 18) | ((i & 0x03FFFF) << 6);
					ans = i + singly_modified_address ();
					bline[current_instruction.BaNumber] = ans;
					break;
				case 126:
					ans = bline[current_instruction.BaNumber] ^ singly_modified_address ();
					bline[current_instruction.BaNumber] = ans;
					break;
				case 127:
					ans = bline[current_instruction.BaNumber] & singly_modified_address ();
					bline[current_instruction.BaNumber] = ans;
					break;
				case 143:
					i = bline[current_instruction.BaNumber];
					// Rotates Ba's 24 bits right by one place before subtracting, with bit 0
					// moving to bit 23: 0x000003 becomes 0x800001.
					i = ((i & 0xFFFFFE) >> 1) | ((i & 0x000001) << 23);
					ans = i - contents_of_singly_modified_address ();
					bline[current_instruction.BaNumber] = ans;
					break;
				case 146: // fall through
				case 147:
					ans = bline[current_instruction.BaNumber] |
						contents_of_singly_modified_address ();
					bline[current_instruction.BaNumber] = ans;
					break;
				case 150:
					ans = contents_of_singly_modified_address () -
						bline[current_instruction.BaNumber];
					// 150 and 152 compute as 100 and 102 do, but leave Ba unchanged and put the
					// difference in B128 for the 220-227 tests.
					bline[128] = ans;
					reg.test_for_b_carry ( ans );
					break;
				case 152:
					ans = bline[current_instruction.BaNumber] -
						contents_of_singly_modified_address ();
					bline[128] = ans;
					reg.test_for_b_carry ( ans );
					break;
				case 163: // added to be consistent with non-hardware behaviour
					i = bline[current_instruction.BaNumber];
					i = ((i & 0xFFFFFE) >> 1) | ((i & 0x000001) << 23);
					ans = i - singly_modified_address ();
					bline[current_instruction.BaNumber] = ans;
					break;
				case 164:
					// 164 and 165 use the raw address half-word, ANDed with Bm unless Bm is 0.
					// With half-word 0xFF0 and Bm holding 0x0F0, 164 adds 0x0F0 to Ba.
					ans = current_instruction.half_word[1].Integer;
					if ( current_instruction.BmNumber != 0 )
						ans = ans & bline[current_instruction.BmNumber];
					ans += bline[current_instruction.BaNumber];
					bline[current_instruction.BaNumber] = ans;
					reg.test_for_b_carry ( ans );
					break;
				case 165:
					ans = current_instruction.half_word[1].Integer;
					if ( current_instruction.BmNumber != 0 )
						ans = ans & bline[current_instruction.BmNumber];
					bline[current_instruction.BaNumber] = ans;
					break;
				case 166: // fall trhough
				case 167:
					ans = bline[current_instruction.BaNumber] | singly_modified_address ();
					bline[current_instruction.BaNumber] = ans;
					break;
				case 170:
					// The order of loading x and a is difference from v-mach
					// but it doesn't seem to matter and make a difference in the
					// the optimised code where the a can use the faster register-register
					// code. Note a use of interim variables obfustrates this.
					int x = singly_modified_address ();
					int a = bline[current_instruction.BaNumber];
					// On this instruction B109 is modified (not in v-mach)
					ans = singly_modified_address () - bline[current_instruction.BaNumber];
					// 170 and 172 compare Ba with the singly modified address itself and leave the
					// difference in B128.
					bline[128] = ans;
					reg.test_for_b_carry ( ans );
					break;
				case 172:
					x = singly_modified_address ();
					a = bline[current_instruction.BaNumber];
					ans = bline[current_instruction.BaNumber] - singly_modified_address ();
					bline[128] = ans;
					reg.test_for_b_carry ( ans );
					break;
				// These codes are accepted and do nothing beyond the ticks already charged.
				case 131: // fall through
				case 133: // fall through
				case 135: // fall through
				case 136: // fall through
				case 137: // fall through
				case 171: // fall through
				case 173: // fall through
				case 175: // fall through
				case 176: // fall through
				case 177: // fall through
					break; // no operation
				case 130: // fall through
				case 132: // fall through
				case 134: // fall through
				case 174:
					// 130, 132, 134 and 174 only run the carry test on a zero result.
					reg.test_for_b_carry ( 0 );
					break;
				case 151: // fall through
				case 153: // fall through
				case 155: // fall through
				case 156: // fall through
				case 157:
					// The operand is still read, so any exception the store read raises still
					// happens, but the value is discarded.
					ans = contents_of_singly_modified_address ();
					break;
				case 154:
					ans = contents_of_singly_modified_address ();
					reg.test_for_b_carry ( 0 );
					break;

				default:
					throw new AtlasRunTimeException ( "ILLEGAL INSTRUCTION attempted. " +
						instruction_display (), 134217728 );
			}
			return breakpointwritten ? ExecPhase.BREAKPOINT_WRITTEN : ExecPhase.CONTINUING;
		}

		// 2113 - 
		private ExecPhase obey_current_extracode ()
		{
			// Obeys the extracodes implemented here: tapes, input and output streams, clock and
			// timers, traps, compiler control and store block management. Most operands come from
			// Ba and the singly modified address. Counts and stream numbers are usually held
			// multiplied by 8, so they are shifted right by 3 on the way in and left by 3 on the
			// way out. Every other code goes to enterextracodecontrol.
			int h;
			int a;
			int c;
			int k;
			int store_address;
			int count;
			int drumaddress;
			OneInchTape randomaccess;
			Output output;
			Input input;
			bool loc_flag;
			bool breakpointwritten = false;
			int ans; // for integer answer; -1 indicates breakpoint overwritte
			string currentname, newname;
			int currentblockswritten, currentblocksread; // used for updating blocks read on rename of a disc file being written
			OneInchTape atlastape;
			DateTime dt;
			switch ( current_instruction.EasyFunction )
			{
				case 1001:
					// Block-mode one-inch tape orders check the deck's device type after
					// getoneinchtape and reject any other kind of deck with the
					// illegal-instruction trap.
					randomaccess = reg.Inputoutput.getoneinchtape ( current_instruction.BaNumber, OpeningMode.ATLAS_ONE_INCH_MAGNETIC_TAPE );
					if ( randomaccess.Tapestream_group.device_type
						!= DeviceType.ATLAS_ONE_INCH_TAPE )
						throw new AtlasRunTimeException ( "ILLEGAL INSTRUCTION attempted. " +
							instruction_display (), 134217728 );
					// The operand address divided by 8 is the block to seek to.
					randomaccess.seek_block ( singly_modified_address () >> 3 );
					reg.Emulator_host.last_updated.accessed_one_inch_tape = current_instruction.BaNumber;
					tick ( 50 ); // an approximation to what could be 39.68ms
					break;
				case 1002:
					randomaccess = reg.Inputoutput.getoneinchtape ( current_instruction.BaNumber, OpeningMode.ATLAS_ONE_INCH_MAGNETIC_TAPE );
					if ( randomaccess.Tapestream_group.device_type
						!= DeviceType.ATLAS_ONE_INCH_TAPE )
						throw new AtlasRunTimeException ( "ILLEGAL INSTRUCTION attempted. " +
							instruction_display (), 134217728 );
					drumaddress = singly_modified_address ();
					// The low three bits give one less than the block count, and the bits from 12
					// up give the first store block. Address 0x3005 therefore reads six blocks
					// into 0x3000, 0x4000 and so on up to 0x8000.
					count = (drumaddress & 0x7) + 1;
					drumaddress &= 0xFFF000;
					for ( k = 0 ; k < count ; k++ )
					{
						randomaccess.read_block ( drumaddress );
						drumaddress += 0x1000;
					}
					reg.Emulator_host.last_updated.accessed_one_inch_tape = current_instruction.BaNumber;
					tick ( 50 ); // an approximation to what could be 39.68ms
					break;
				case 1003:
					randomaccess = reg.Inputoutput.getoneinchtape ( current_instruction.BaNumber, OpeningMode.ATLAS_ONE_INCH_MAGNETIC_TAPE );
					if ( randomaccess.Tapestream_group.device_type
						!= DeviceType.ATLAS_ONE_INCH_TAPE )
						throw new AtlasRunTimeException ( "ILLEGAL INSTRUCTION attempted. " +
							instruction_display (), 134217728 );
					drumaddress = singly_modified_address ();
					count = (drumaddress & 0x7) + 1;
					drumaddress &= 0xFFF000;
					// Reading backwards seeks back over the blocks, reads them forwards, then
					// seeks back again, so the tape is left before the blocks that were read.
					randomaccess.seek_block_forward ( -(count) );
					for ( k = 0 ; k < count ; k++ )
					{
						randomaccess.read_block ( drumaddress );
						drumaddress += 0x1000;
					}
					randomaccess.seek_block_forward ( -(count) );
					reg.Emulator_host.last_updated.accessed_one_inch_tape = current_instruction.BaNumber;
					tick ( 50 ); // an approximation to what could be 39.68ms
					break;
				case 1004:
					randomaccess = reg.Inputoutput.getoneinchtape ( current_instruction.BaNumber, OpeningMode.ATLAS_ONE_INCH_MAGNETIC_TAPE );
					if ( randomaccess.Tapestream_group.device_type
						!= DeviceType.ATLAS_ONE_INCH_TAPE )
						throw new AtlasRunTimeException ( "ILLEGAL INSTRUCTION attempted. " +
							instruction_display (), 134217728 );
					drumaddress = singly_modified_address ();
					count = (drumaddress & 0x7) + 1;
					drumaddress &= 0xFFF000;
					for ( k = 0 ; k < count ; k++ )
					{
						randomaccess.write_block ( drumaddress );
						drumaddress += 0x1000;
					}
					reg.Emulator_host.last_updated.accessed_one_inch_tape = current_instruction.BaNumber;
					tick ( 50 ); // an approximation to what could be 39.68ms
					break;
				case 1005:
					randomaccess = reg.Inputoutput.getoneinchtape ( current_instruction.BaNumber, OpeningMode.ATLAS_ONE_INCH_MAGNETIC_TAPE );
					if ( randomaccess.Tapestream_group.device_type
						!= DeviceType.ATLAS_ONE_INCH_TAPE )
						throw new AtlasRunTimeException ( "ILLEGAL INSTRUCTION attempted. " +
							instruction_display (), 134217728 );
					count = (singly_modified_address () & 0x7) + 1;
					randomaccess.seek_block_forward ( count );
					reg.Emulator_host.last_updated.accessed_one_inch_tape = current_instruction.BaNumber;
					tick ( 50 ); // an approximation to what could be 39.68ms
					break;
				case 1006:
					randomaccess = reg.Inputoutput.getoneinchtape ( current_instruction.BaNumber, OpeningMode.ATLAS_ONE_INCH_MAGNETIC_TAPE );
					if ( randomaccess.Tapestream_group.device_type
						!= DeviceType.ATLAS_ONE_INCH_TAPE )
						throw new AtlasRunTimeException ( "ILLEGAL INSTRUCTION attempted. " +
							instruction_display (), 134217728 );
					count = (singly_modified_address () & 0x7) + 1;
					randomaccess.seek_block_forward ( -(count) );
					reg.Emulator_host.last_updated.accessed_one_inch_tape = current_instruction.BaNumber;
					tick ( 50 ); // an approximation to what could be 39.68ms
					break;
				case 1007:
					reg.Inputoutput.mount_next_reel_of_file ( current_instruction.BaNumber,
						singly_modified_address () >> 3 );
					break;
				case 1010:
					// 1010 passes the full address to mount_lettered_tape, while 1012 passes only
					// its low six bits.
					reg.Inputoutput.mount_lettered_tape ( current_instruction.BaNumber, singly_modified_address () );
					break;
				case 1011:
					reg.Inputoutput.mount_free_tape ( current_instruction.BaNumber );
					break;
				case 1012:
					reg.Inputoutput.mount_lettered_tape ( current_instruction.BaNumber, singly_modified_address () & 0x3F );
					break;
				case 1013:
					reg.Inputoutput.mount_free_tape ( current_instruction.BaNumber );
					break;
				case 1014:
					atlastape = reg.Inputoutput.getoneinchtape ( current_instruction.BaNumber, OpeningMode.ATLAS_ONE_INCH_MAGNETIC_TAPE );
					drumaddress = singly_modified_address ();
					// Writes the title, closes the deck, and renames its host file from the old
					// name to the one write_title returned. A new OneInchTape is then opened on
					// the renamed file, with its read and written block counts each one higher
					// than before.
					currentname = atlastape.write_title ( drumaddress, true, atlastape.Size );
					newname = atlastape.File_Name;
					currentblockswritten = atlastape.Blocks_Written;
					currentblocksread = atlastape.Blocks_Read;
					atlastape.Close ();
					System.IO.File.Move ( newname, currentname );
					reg.Inputoutput.oneinchtape[current_instruction.BaNumber] = new OneInchTape ( current_instruction.BaNumber,
						currentname, atlastape.Magnetic_File_Type, atlastape.Size,
						reg, currentblocksread + 1, currentblockswritten + 1 );
					reg.Emulator_host.last_updated.accessed_one_inch_tape = current_instruction.BaNumber;
					tick ( 100 );
					break;
				case 1015:
					atlastape = reg.Inputoutput.getoneinchtape ( current_instruction.BaNumber, OpeningMode.ATLAS_ONE_INCH_MAGNETIC_TAPE );
					// count is just used as a modifier that reads the title: this feature isn't documented
					// but is in most v-code programs
					drumaddress = singly_modified_address ();
					// The address with its low two bits cleared is where the title goes; bit 0
					// becomes the flag passed to read_title_or_serial_number.
					atlastape.read_title_or_serial_number ( drumaddress & 0xFFFFFC, ((drumaddress & 1) == 1) );
					reg.Emulator_host.last_updated.accessed_one_inch_tape = current_instruction.BaNumber;
					tick ( 50 );
					break;
				case 1016:
				case 1020:
					// Only an occupied deck is closed, and its slot is emptied before the address
					// is examined. A nonzero address reduces the job's deck allowance and traps if
					// the allowance is still above the number of decks in use. A zero address
					// raises NO TAPE SELECTED after the deck has already been closed.
					if ( reg.Inputoutput.oneinchtape[current_instruction.BaNumber] != null )
					{
						reg.Inputoutput.oneinchtape[current_instruction.BaNumber].Close ();
						reg.Inputoutput.oneinchtape[current_instruction.BaNumber] = null;
						if ( singly_modified_address () != 0 )  // i.e. associated input stream is not zero
						{
							// reduce the number of decks
							baseform.max_tape_decks--;
							if ( baseform.max_tape_decks > reg.Inputoutput.Tape_count )
								throw new AtlasRunTimeException ( "EXCESS DECKS. " +
									instruction_display (), 122 );
						}
						else // free tape
						{
							throw new AtlasRunTimeException ( "NO TAPE SELECTED. " +
								instruction_display (), 114 );
						}
					}
					break;
				case 1017:
					// 1017 frees the deck and passes whether the operand address is nonzero.
					reg.Inputoutput.free_tape ( current_instruction.BaNumber,
						!(singly_modified_address () == 0) );
					break;
				case 1021:
					// 1021 reduces the deck allowance by the address divided by 8 and applies the
					// same check as 1016.
					count = singly_modified_address () >> 3;
					baseform.max_tape_decks -= count;
					if ( baseform.max_tape_decks > reg.Inputoutput.Tape_count )
						throw new AtlasRunTimeException ( "EXCESS DECKS. " +
							instruction_display (), 122 );
					tick ( 10 );
					break;
				case 1022: // Not 256-compatible
					// Moves the deck in slot B[Ba]/8 to slot address/8 and renumbers it in the job
					// description. This happens only when the source slot is loaded, the target is
					// empty and the two differ; otherwise nothing changes.
					h = bline[current_instruction.BaNumber] >> 3; // reg.Inputoutput.oneinchtape = 256  references
					atlastape = reg.Inputoutput.oneinchtape[h];
					count = singly_modified_address () >> 3;
					if ( atlastape != null && reg.Inputoutput.oneinchtape[count] == null
						&& count != h )
					{
						reg.Inputoutput.oneinchtape[h] = null;
						reg.Inputoutput.oneinchtape[count] = atlastape;
						baseform.Job_description.renumber_one_inch_tape ( h, count );
					}
					tick ( 40 );
					break;
				case 1023:
					atlastape = reg.Inputoutput.getoneinchtape ( current_instruction.BaNumber, OpeningMode.ONE_INCH_MAGNETIC_TAPE );
					// Seeks to block 1 before storing the tape length, times 8, at the operand
					// address.
					atlastape.seek_block ( 1 );
					breakpointwritten =
						BaseForm.store.setHalfWord ( singly_modified_address (), atlastape.Length << 3 );
					tick ( 20 );
					break;
				case 1024:
					atlastape = reg.Inputoutput.getoneinchtape ( current_instruction.BaNumber, OpeningMode.ONE_INCH_MAGNETIC_TAPE );
					// Stores the current block times 8 at the operand address. The next half-word
					// gets the word address in the buffer, or 0 in block access mode.
					c = atlastape.CurrentBlock << 3;
					a = singly_modified_address ();
					breakpointwritten = BaseForm.store.setHalfWord ( a, c );
					breakpointwritten = BaseForm.store.setHalfWord ( a + 4,
						atlastape.Access_Mode == AccessMode.BLOCK_ACCESS ?
						0 : atlastape.Word_Address_In_Buffer );
					tick ( 50 );
					break;
				case 1030:
					atlastape = reg.Inputoutput.getoneinchtape ( current_instruction.BaNumber, OpeningMode.ONE_INCH_MAGNETIC_TAPE );
					store_address = singly_modified_address ();
					// Passes bits 12-23 of the address as the buffer and its low three bits as a
					// separate argument, then makes this deck the one that 1040-1042 act on.
					atlastape.prepare_for_v_length_working ( store_address & 0xFFF000,
						store_address & 7, AccessMode.READ_FORWARDS_VARIABLE );
					reg.Inputoutput.Selected_Vlength_Atlas_Tape = atlastape;
					reg.Emulator_host.last_updated.accessed_one_inch_tape = current_instruction.BaNumber;
					tick ( 100 ); // an aproximation to (buffer staggering) 65.6ms
					break;
				case 1031:
					atlastape = reg.Inputoutput.getoneinchtape ( current_instruction.BaNumber, OpeningMode.ONE_INCH_MAGNETIC_TAPE );
					store_address = singly_modified_address ();
					atlastape.prepare_for_v_length_working ( store_address & 0xFFF000,
						store_address & 7, AccessMode.READ_BACKWARDS_VARIABLE );
					reg.Inputoutput.Selected_Vlength_Atlas_Tape = atlastape;
					reg.Emulator_host.last_updated.accessed_one_inch_tape = current_instruction.BaNumber;
					tick ( 100 ); // an aproximation to (buffer staggering) 65.6ms
					break;
				case 1032:
					atlastape = reg.Inputoutput.getoneinchtape ( current_instruction.BaNumber, OpeningMode.ONE_INCH_MAGNETIC_TAPE );
					store_address = singly_modified_address ();
					atlastape.prepare_for_v_length_working ( store_address & 0xFFF000,
						store_address & 7, AccessMode.WRITE_VARIABLE );
					reg.Inputoutput.Selected_Vlength_Atlas_Tape = atlastape;
					reg.Emulator_host.last_updated.accessed_one_inch_tape = current_instruction.BaNumber;
					tick ( 100 ); // an aproximation to (buffer staggering) 65.6ms
					break;
				case 1033:
					atlastape = reg.Inputoutput.getoneinchtape ( current_instruction.BaNumber, OpeningMode.ONE_INCH_MAGNETIC_TAPE );
					reg.Inputoutput.Selected_Vlength_Atlas_Tape = atlastape;
					tick ( 10 );
					break;
				case 1034:
					atlastape = reg.Inputoutput.getoneinchtape ( current_instruction.BaNumber, OpeningMode.ONE_INCH_MAGNETIC_TAPE );
					store_address = singly_modified_address ();
					atlastape.prepare_for_v_length_working ( store_address & 0xFFF000,
						store_address & 7, AccessMode.READ_FORWARDS_FIXED );
					reg.Inputoutput.Selected_Vlength_Atlas_Tape = atlastape;
					reg.Emulator_host.last_updated.accessed_one_inch_tape = current_instruction.BaNumber;
					tick ( 100 ); // an aproximation to (buffer staggering) 65.6ms
					break;
				case 1035:
					atlastape = reg.Inputoutput.getoneinchtape ( current_instruction.BaNumber, OpeningMode.ONE_INCH_MAGNETIC_TAPE );
					store_address = singly_modified_address ();
					atlastape.prepare_for_v_length_working ( store_address & 0xFFF000,
						store_address & 7, AccessMode.READ_BACKWARDS_FIXED );
					reg.Inputoutput.Selected_Vlength_Atlas_Tape = atlastape;
					reg.Emulator_host.last_updated.accessed_one_inch_tape = current_instruction.BaNumber;
					tick ( 100 ); // an approximation to (buffer staggering) 65.6ms
					break;
				case 1036:
					// Puts the selected deck's channel number in bits 16 and up of Ba.
					ans = reg.Inputoutput.Selected_Vlength_Atlas_Tape.Channel_Number;
					bline[current_instruction.BaNumber] = ans << 16;
					tick ( 51 );
					break;
				case 1037:
					atlastape = reg.Inputoutput.getoneinchtape ( current_instruction.BaNumber, OpeningMode.ONE_INCH_MAGNETIC_TAPE );
					store_address = singly_modified_address ();
					breakpointwritten = BaseForm.store.setHalfWord ( store_address, (int) (atlastape.Access_Mode) );
					tick ( 5 );
					break;
				case 1040:
					atlastape = reg.Inputoutput.Selected_Vlength_Atlas_Tape;
					if ( atlastape == null )
						throw new AtlasRunTimeException ( "NO TAPE SELECTED. " + instruction_display (), 114 );
					// B[Ba] holds a count times 8 plus a three-bit value, and the read routines
					// overwrite it with their result. The action depends on the mode set by
					// 1030-1035, and block access mode traps. Time is 200 ticks plus 5 per count
					// unit, so B[Ba] = 80 costs 250.
					h = bline[current_instruction.BaNumber];
					store_address = singly_modified_address ();
					switch ( atlastape.Access_Mode )
					{
						case AccessMode.READ_FORWARDS_VARIABLE:
							bline[current_instruction.BaNumber] = atlastape.
								read_record_forwards ( h >> 3, h & 7, store_address, true );
							break;
						case AccessMode.READ_BACKWARDS_VARIABLE:
							bline[current_instruction.BaNumber] = atlastape.
								read_record_backwards ( h >> 3, h & 7, store_address, true );
							break;
						case AccessMode.WRITE_VARIABLE:
							atlastape.write_record ( h >> 3, h & 7, store_address, true );
							break;
						case AccessMode.BLOCK_ACCESS:
							throw new AtlasRunTimeException ( "WRONG TAPE MODE. " +
								instruction_display (), 118 );
						case AccessMode.READ_FORWARDS_FIXED:
							bline[current_instruction.BaNumber] = atlastape.
								read_unmarked_record_forwards ( h >> 3, store_address, true );
							break;
						case AccessMode.READ_BACKWARDS_FIXED:
							bline[current_instruction.BaNumber] = atlastape.
								read_unmarked_record_backwards ( h >> 3, store_address, true );
							break;
					}
					reg.Emulator_host.last_updated.accessed_one_inch_tape = current_instruction.BaNumber;
					tick ( 200 + (h >> 3) * 5 );
					break;
				case 1041:
					atlastape = reg.Inputoutput.Selected_Vlength_Atlas_Tape;
					if ( atlastape == null )
						throw new AtlasRunTimeException ( "NO TAPE SELECTED. " + instruction_display (), 114 );
					// 1041 repeats 1040 but passes store address 0 and the flag false to the tape
					// routines.
					h = bline[current_instruction.BaNumber];
					switch ( atlastape.Access_Mode )
					{
						case AccessMode.READ_FORWARDS_VARIABLE:
							bline[current_instruction.BaNumber] = atlastape.
								read_record_forwards ( h >> 3, h & 7, 0, false );
							break;
						case AccessMode.READ_BACKWARDS_VARIABLE:
							bline[current_instruction.BaNumber] = atlastape.
								read_record_backwards ( h >> 3, h & 7, 0, false );
							break;
						case AccessMode.WRITE_VARIABLE:
							atlastape.write_record ( h >> 3, h & 7, 0, false );
							break;
						case AccessMode.BLOCK_ACCESS:
							throw new AtlasRunTimeException ( "WRONG TAPE MODE. " +
								instruction_display (), 118 );
						case AccessMode.READ_FORWARDS_FIXED:
							bline[current_instruction.BaNumber] = atlastape.
								read_unmarked_record_forwards ( h >> 3, 0, false );
							break;
						case AccessMode.READ_BACKWARDS_FIXED:
							bline[current_instruction.BaNumber] = atlastape.
								read_unmarked_record_backwards ( h >> 3, 0, false );
							break;
					}
					reg.Emulator_host.last_updated.accessed_one_inch_tape = current_instruction.BaNumber;
					tick ( 200 + (h >> 3) * 5 );
					break;
				case 1042:
					atlastape = reg.Inputoutput.Selected_Vlength_Atlas_Tape;
					if ( atlastape == null )
						throw new AtlasRunTimeException ( "NO TAPE SELECTED. " + instruction_display (), 114 );
					// The address's low three bits are passed to write_mark; block access mode
					// traps first.
					count = singly_modified_address () & 7;
					if ( atlastape.Access_Mode == AccessMode.BLOCK_ACCESS )
					{
						throw new AtlasRunTimeException ( "WRONG TAPE MODE. " +
							instruction_display (), 118 );
					}
					atlastape.write_mark ( count );
					reg.Emulator_host.last_updated.accessed_one_inch_tape = current_instruction.BaNumber;
					tick ( 20 ); // an aproximation to (buffer staggering) 65.6ms
					break;
				case 1043:
					atlastape = reg.Inputoutput.getoneinchtape ( current_instruction.BaNumber, OpeningMode.ONE_INCH_MAGNETIC_TAPE );
					atlastape.stop_v_length_working ( reg.Inputoutput );
					tick ( 200 );
					break;
				case 1044:
					atlastape = reg.Inputoutput.getoneinchtape ( current_instruction.BaNumber, OpeningMode.ONE_INCH_MAGNETIC_TAPE );
					store_address = singly_modified_address ();
					// Reads two parameter half-words, at the operand address and the one after it,
					// and divides both by 8. The second is cut to its low nine bits, then v-length
					// working stops and the word search runs.
					a = BaseForm.store.getHalfWord ( store_address ).Integer >> 3;
					store_address = BaseForm.store.getHalfWord ( store_address + 4 ).Integer >> 3;
					count = store_address & 511;
					atlastape.stop_v_length_working ( reg.Inputoutput );
					// There are all sorts of subtle differences between evaluating parameters and storing them which lead to
					// different behaviour on breakpoints (to do with V-lang 3). 
					atlastape.word_search ( a, count );
					reg.Emulator_host.last_updated.accessed_one_inch_tape = current_instruction.BaNumber;
					tick ( 200 ); // an approximation to (buffer staggering) 65.6ms
					break;
				case 1046:
					// The Orion deck versions of the block read and backward read, checked against
					// the Orion device type.
					randomaccess = reg.Inputoutput.getoneinchtape ( current_instruction.BaNumber, OpeningMode.ORION_ONE_INCH_MAGNETIC_TAPE );
					if ( randomaccess.Tapestream_group.device_type
						!= DeviceType.ORION_ONE_INCH_TAPE )
						throw new AtlasRunTimeException ( "ILLEGAL INSTRUCTION attempted. " +
							instruction_display (), 134217728 );
					drumaddress = singly_modified_address ();
					count = (drumaddress & 0x7) + 1;
					drumaddress &= 0xFFF000;
					for ( k = 0 ; k < count ; k++ )
					{
						randomaccess.read_block ( drumaddress );
						drumaddress += 0x1000;
					}
					reg.Emulator_host.last_updated.accessed_one_inch_tape = current_instruction.BaNumber;
					tick ( 200 );
					break;
				case 1048:
					randomaccess = reg.Inputoutput.getoneinchtape ( current_instruction.BaNumber, OpeningMode.ORION_ONE_INCH_MAGNETIC_TAPE );
					if ( randomaccess.Tapestream_group.device_type
						!= DeviceType.ORION_ONE_INCH_TAPE )
						throw new AtlasRunTimeException ( "ILLEGAL INSTRUCTION attempted. " +
							instruction_display (), 134217728 );
					count = (singly_modified_address () & 0x7) + 1;
					randomaccess.seek_block_forward ( -(count) );
					drumaddress = singly_modified_address ();
					drumaddress &= 0xFFF000;
					for ( k = 0 ; k < count ; k++ )
					{
						randomaccess.read_block ( drumaddress );
						drumaddress += 0x1000;
					}
					randomaccess.seek_block_forward ( -(count) );
					reg.Emulator_host.last_updated.accessed_one_inch_tape = current_instruction.BaNumber;
					tick ( 200 ); // an approximation to what could be 39.68ms
					break;
				case 1050:
					// Selects one of 64 input streams using address/8; address 40 selects stream
					// 5.
					reg.Inputoutput.Selected_Input_Stream_Number = (singly_modified_address () >> 3) & 0x3F;
					reg.Emulator_host.last_updated.accessed_input_stream = reg.Inputoutput.Selected_Input_Stream_Number;
					tick ( 1 );
					break;
				case 1051:
					bline[current_instruction.BaNumber] = reg.Inputoutput.Selected_Input_Stream_Number << 3;
					tick ( 1 );
					break;
				case 1052:
					input = reg.Inputoutput.SelectedInput;
					bline[current_instruction.BaNumber] = reg.Inputoutput.inputstream[
						reg.Inputoutput.Selected_Input_Stream_Number ].VStoreAddress;
					tick ( 1 );
					break;
				case 1053:
					tick ( 1 );
					// only the current input stream can be EOI here
					reg.Inputoutput.inputstream[reg.Inputoutput.Selected_Input_Stream_Number].
						ensure_buffer_available ();
					break;
				case 1054:
					input = reg.Inputoutput.SelectedInput;
					// readchar returns a positive character, or a value of zero or less for a
					// terminator. In that case B[Ba] gets the low six bits of the negated value
					// and B127 jumps to the operand address, so a result of 0 also takes this
					// branch.
					h = input.readchar ();
					if ( h > 0 )
						bline[current_instruction.BaNumber] = h;
					else
					{
						// terminator
						bline[current_instruction.BaNumber] = - h & 63;
						bline[127] = singly_modified_address ();
					}
					reg.Emulator_host.last_updated.accessed_input_stream = reg.Inputoutput.Selected_Input_Stream_Number;
					tick ( 1 );
					break;
				case 1055:
					bline[current_instruction.BaNumber] = reg.Inputoutput.SelectedInput.BlocksRead;
					tick ( 1 );
					break;
				case 1056:
					// 1056 passes B[Ba] as the count and 1057 passes the largest 23-bit count,
					// 0x7FFFFF. In both cases B[Ba] receives the result of readcharacters.
					bline[current_instruction.BaNumber] = reg.Inputoutput.
						SelectedInput.readcharacters ( bline[current_instruction.BaNumber],
						singly_modified_address () );
					reg.Emulator_host.last_updated.accessed_input_stream = reg.Inputoutput.Selected_Input_Stream_Number;
					tick ( 1 );
					break;
				case 1057:
					bline[current_instruction.BaNumber] = reg.Inputoutput.SelectedInput.
						readcharacters ( 0x7FFFFF, singly_modified_address () );
					reg.Emulator_host.last_updated.accessed_input_stream = reg.Inputoutput.Selected_Input_Stream_Number;
					tick ( 1 );
					break;
				case 1060:
					// The stream number is address/8 modulo 64. An undefined stream traps with
					// code 98 and leaves the current selection unchanged.
					h = (singly_modified_address () >> 3) & 0x3F;
					// Need a test here for whether the output stream has been okayed
					if ( reg.Inputoutput.outputstream[h] == null )
					{
						throw new AtlasRunTimeException ( "OUTPUT NOT DEFINED on stream " + h +
							".", 98 );
						// error indicates path error in that the stream has not been set using 1072
					}
					reg.Inputoutput.Selected_Output_Stream_Number = h;
					reg.Emulator_host.last_updated.accessed_output_stream = reg.Inputoutput.Selected_Output_Stream_Number;
					tick ( 50 );
					break;
				case 1061:
					bline[current_instruction.BaNumber] = reg.Inputoutput.Selected_Output_Stream_Number << 3;
					tick ( 10 );
					break;
				case 1062:
					output = reg.Inputoutput.SelectedOutput;
					bline[current_instruction.BaNumber] = reg.Inputoutput.outputstream[
						reg.Inputoutput.Selected_Output_Stream_Number ].VStoreAddress;
					tick ( 40 );
					break;
				case 1063:
					// 1063 and 1071 both break output stream address/8, passing true and false
					// respectively as the second argument.
					reg.Inputoutput.breakoutput ( (singly_modified_address () >> 3) & 0x3F, true );
					tick ( 100 );
					break;
				case 1064:
					output = reg.Inputoutput.SelectedOutput;
					output.writechar ( singly_modified_address () & 0x3F );
					reg.Emulator_host.last_updated.accessed_output_stream = reg.Inputoutput.Selected_Output_Stream_Number;
					tick ( 10 );
					break;
				case 1065:
					output = reg.Inputoutput.SelectedOutput;
					output.writeterminator ( singly_modified_address () & 0x3F );
					reg.Emulator_host.last_updated.accessed_output_stream = reg.Inputoutput.Selected_Output_Stream_Number;
					tick ( 40 );
					break;
				case 1066:
					// Bits 0-22 of B[Ba] give the character count, and when bit 23 is clear the
					// last character is sent as a terminator. B[Ba] = 5 writes four characters
					// plus a terminator taken from k+4, while 0x800005 writes five plain
					// characters. Characters come from consecutive addresses starting at k, the
					// operand with its low two bits cleared.
					h = bline[current_instruction.BaNumber];
					output = reg.Inputoutput.SelectedOutput;
					k = singly_modified_address () & 0x7FFFFC;
					count = h & 0x7FFFFF;
					loc_flag = (h & 0x800000) == 0;
					if ( loc_flag ) // include a terminating character
						count--;
					for ( a = 0 ; a < count ; a++ )
						output.writechar ( BaseForm.store.getChar ( k + a ));
					if ( loc_flag )
						output.writeterminator ( BaseForm.store.getChar ( k + a ));
					reg.Emulator_host.last_updated.accessed_output_stream = reg.Inputoutput.Selected_Output_Stream_Number;
					tick ( (h * 8) + 20 ); // Just an approximation to 100-300 delay of Atlas
					break;
				case 1067:
					h = bline[current_instruction.BaNumber];
					output = reg.Inputoutput.SelectedOutput;
					k = singly_modified_address () & 0x7FFFFC;
					// 1067 always ends with a terminator and writes count-1 plain characters
					// before it.
					count = (h & 0x7FFFFF) - 1;
					for ( a = 0 ; a < count ; a++ )
						output.writechar ( BaseForm.store.getChar ( k + a ));
					output.writeterminator ( BaseForm.store.getChar ( k + a ) );
					reg.Emulator_host.last_updated.accessed_output_stream = reg.Inputoutput.Selected_Output_Stream_Number;
					tick ( (h * 8) + 20 ); // Just an approximation to 100-300 delay of Atlas
					break;
				case 1070:
					// Cannot rename a disc file that is an output but is not present as an input
					// but can to AAF tapes and if any input any type
					reg.Inputoutput.renameoutputasinput ( (singly_modified_address () >> 3) & 0x3F,
						current_instruction.BaNumber & 0x3F );
					tick ( 100 );
					break;
				case 1071:
					reg.Inputoutput.breakoutput ( (singly_modified_address () >> 3) & 0x3F, false );
					reg.Emulator_host.last_updated.accessed_output_stream = reg.Inputoutput.Selected_Output_Stream_Number;
					tick ( 100 );
					break;
				case 1072:
					// Defines output stream address/8 using B[Ba]/8 and bits 7-10 of B[Ba+1], each
					// masked to the width shown.
					reg.Inputoutput.defineoutput ( (singly_modified_address () >> 3) & 0x3F,
						(bline[current_instruction.BaNumber] >> 3) & 0x3F,
						(bline[current_instruction.BaNumber + 1] >> 7) & 0xF );
					reg.Emulator_host.last_updated.accessed_output_stream = reg.Inputoutput.Selected_Output_Stream_Number;
					tick ( 100 );
					break;

				case 1117:
					tick ( 100 );
					return ExecPhase.STOPPED; // instruction 1117 (exit program)
				case 1120:
					// Returns the time as binary-coded decimal pairs, with hours in bits 16-23,
					// minutes in 8-15 and seconds in 0-7; 13:05:09 gives 0x130509.
					dt = DateTime.Now;
					bline[current_instruction.BaNumber] = decimalisedt ( dt.Hour ) << 16 |
						decimalisedt ( dt.Minute ) << 8 | decimalisedt ( dt.Second );
					tick ( 5 );
					break;
				case 1121:
					dt = DateTime.Now;
					// Day and month are coded in the same way as in 1120, in bits 16-23 and 8-15.
					bline[current_instruction.BaNumber] = decimalisedt ( dt.Day ) << 16 |
						decimalisedt ( dt.Month ) << 8 | decimalisedt ( dt.Year ) % 100;
					tick ( 5 );
					break;
				case 1122:
					// Reports local_timer times 8, that is the 2048-tick periods since the last
					// 1123.
					k = local_timer << 3;
					bline[current_instruction.BaNumber] = k;
					tick ( 10 );
					break;
				case 1123:
					a = singly_modified_address ();
					// Sets the local limit to address/8 periods and restarts the count. tick
					// throws CTimeExceededException once local_timer reaches the limit.
					local_timer_limit = a >> 3;
					local_timer = 0;
					tick ( 15 );
					break;
				case 1134: // execute the trap handler but can't be trapped by itself
					// Runs the trap handling for trap number Ba as though that trap had occurred.
					// If no handler takes it, TRAP UNSET is raised; otherwise B127 already points
					// at the handler.
					if ( processAtlasRunTimeException ( current_instruction.BaNumber, 0, null ) )
						throw new AtlasRunTimeException ( "TRAP " + current_instruction.BaNumber
							+ " UNSET", 126 );
					// Note we did not update B[91] (the interrupt address) in this case
					// The processAtlasRunTimeException remembers the old value of B[91] picking up
					// the program counter, which gives the same behaviour.
					tick ( 1 );
					break;
				case 1135:
					store_address = singly_modified_address ();
					// Bits 12-22 of B[Ba] give the block creation limit. The operand address is
					// where executioner continues when it catches a Block_creation_exception.
					h = (bline[current_instruction.BaNumber] & 0x7FF000) >> 12;
					BaseForm.store.trapped_block_creation_limit = h;
					BaseForm.store.goto_on_trapped_block_creation = store_address;
					tick ( 5 );
					break;
				case 1136:
					// Note that this is a non-killable extracode (as per the flowchart given 27th July)
					reg.Accumulator.acc.mantissa = reg.instructioninterruptcount << 2;
					reg.Accumulator.acc.Exponent = 16;
					tick ( 10 );
					break;
				case 1140:
					breakpointwritten = baseform.Job_description.
						read_jd_data ( current_instruction.BaNumber, singly_modified_address () );
					tick ( 80 );
					break;
				case 1141:
					store_address = singly_modified_address ();
					c = current_instruction.BaNumber;
					// define_compiler runs with B126 as the control register, and B127 is restored
					// afterwards.
					reg.controlregisternumber = 126; // Con=7, Sem=0
					supervisor.define_compiler ( c, store_address );
					reg.controlregisternumber = 127; // Con=7, Sem=7
					reg.Emulator_host.last_updated.accessed_one_inch_tape = c;
					tick ( 1000 ); // about 2/3 second for reading entire tape of C programme
					break;
				case 1142:
					tick ( 1000 );
					// With Ba 0 this only returns ENDING_COMPILING. Otherwise blocks at and above
					// the block in bits 12-22 of B[Ba] are released, unless that block number is
					// 0. A zero operand address then stops the run, and any other address becomes
					// B127. ENDING_COMPILING is not CONTINUING, so executioner hands it back to
					// its caller.
					if ( current_instruction.BaNumber == 0 )
					{
						// do nothing. This is a special case that must be handled after
						// next line of code is executed. Just avoid exception
					}
					else
					{
						// release blocks >= B91
						h = (bline[current_instruction.BaNumber] & 0x7FF000) >> 12;
						if ( h != 0 )
						{
							BaseForm.store.lose_blocks_at_or_above ( h );
						}
						store_address = singly_modified_address ();
						if ( store_address == 0 )
							return ExecPhase.STOPPED; // to avoid nasty coding side effects in Aleph0.
						bline[127] = store_address;
					}
					// continue as normal in programme that has called this function
					return ExecPhase.ENDING_COMPILING;
				case 1143:
					store_address = singly_modified_address ();
					// Reserves the supervisor tape named at the operand address and records deck
					// 127 as the one last accessed.
					supervisor.reserve_supervisor_tape ( store_address );
					reg.Emulator_host.last_updated.accessed_one_inch_tape = 127;
					tick ( 20 );
					break;
				case 1144:
					supervisor.define_compiler_to_continue ( singly_modified_address () );
					tick ( 1000 );
					break;
				case 1147:
					tick ( 2000 );
					// Compiler number 0 is handled by the host's call_ABL_compiler. Any other
					// compiler is loaded into the store and entered at the address
					// load_compiler_into_store returns, or at B[Ba] when Ba is nonzero.
					reg.Emulator_host.requested_compiler =
						supervisor.call_compiler ( singly_modified_address (), current_instruction.BaNumber );
					if ( reg.Emulator_host.requested_compiler.Compiler_Number == 0 )
					{
						reg.Emulator_host.call_ABL_compiler ();
					}
					else
					{
						// postpone cleaning up till later
						int h2 = supervisor.load_compiler_into_store ( reg.Emulator_host.requested_compiler ).Integer;
						if ( current_instruction.BaNumber != 0 )
						{
							h2 = bline[current_instruction.BaNumber];
						}
						bline[127] = h2;
					}
					break;
				case 1150:
					store_address = singly_modified_address ();
					// The block number comes from bits 12-22, the page from bits 0-2, and the page
					// count is B[Ba]/8 but at least 1. So address 0x5003 with B[Ba] = 0 sends one
					// page, starting at page 3 of block 5.
					BaseForm.store.send_blocks_to_overflow (
						(store_address & 0x7FF000) >> 12, // block number from address
						store_address & 7, // page number from address
						Math.Max ( bline[current_instruction.BaNumber] >> 3, 1 ) ); // number of pages
					tick ( 1 );
					break;
				case 1151:
					store_address = singly_modified_address ();
					BaseForm.store.retrieve_blocks_from_overflow (
						(store_address & 0x7FF000) >> 12, // block number from address
						store_address & 7, // page number from address
						Math.Max ( bline[current_instruction.BaNumber] >> 3, 1 ) ); // number of pages
					tick ( 1 );
					break;
				case 1155:
					store_address = singly_modified_address ();
					h = (store_address & 0x7FF000) >> 12; // block number from address
					// B[Ba] receives the result of get_smallest_block_number for the operand's
					// block.
					bline[current_instruction.BaNumber] = BaseForm.store.get_smallest_block_number ( h );
					tick ( 1 );
					break;
				case 1160:
					store_address = singly_modified_address ();
					h = (store_address & 0x7FF000) >> 12; // block number from address
					if ( BaseForm.store.get_extant_block ( h ) != null )
					{
						// When the block exists, the half-word is read and the value thrown away,
						// so the read itself is the whole effect.
						contents_of_singly_modified_address ();
					}
					tick ( 1 );
					break;
				case 1161:
					store_address = singly_modified_address ();
					h = (store_address & 0x7FF000) >> 12; // block number from address
					if ( BaseForm.store.get_extant_block ( h ) != null )
					{
						BaseForm.store.release_block ( h );
					}
					tick ( 1 );
					break;
				case 1162:
					store_address = singly_modified_address ();
					h = (store_address & 0x7FF000) >> 12; // block number from store address
					a = (bline[current_instruction.BaNumber] & 0x7FF000) >> 12; // others from register
					// 1162 and 1163 both call duplicate_block from the operand's block to the
					// block in bits 12-22 of B[Ba], differing only in the final flag. 1164 renames
					// the block instead.
					BaseForm.store.duplicate_block ( h, a, true );
					tick ( 1 );
					break;
				case 1163:
					store_address = singly_modified_address ();
					h = (store_address & 0x7FF000) >> 12;
					a = (bline[current_instruction.BaNumber] & 0x7FF000) >> 12;
					BaseForm.store.duplicate_block ( h, a, false );
					tick ( 1 );
					break;
				case 1164:
					store_address = singly_modified_address ();
					h = (store_address & 0x7FF000) >> 12;
					a = (bline[current_instruction.BaNumber] & 0x7FF000) >> 12;
					BaseForm.store.rename_block ( h, a );
					tick ( 1 );
					break;
				case 1165:
					store_address = singly_modified_address ();
					h = (store_address & 0x7FF000) >> 12;
					if ( BaseForm.store.get_extant_block ( h ) != null )
					{
						// A block that cannot be discarded to the drum is released instead.
						if ( !BaseForm.store.discard_block_to_drum ( h ) )
						{
							BaseForm.store.release_block ( h );
						}
					}
					tick ( 20 ); // an aproximation to (buffer staggering) 65.6ms
					break;
				case 1166:
					store_address = singly_modified_address ();
					// Here the page number is bits 3-10 of the address, not the bits 0-2 that 1150
					// and 1151 use.
					BaseForm.store.read_block_to_page ( (store_address & 0x7FF000) >> 12,
						(store_address & 0x7F8) >> 3 );
					tick ( 25 ); // an aroximation to (buffer staggering) 65.6ms, 39.68 etc.
					break;
				case 1167:
					store_address = singly_modified_address ();
					h = (store_address & 0x7FF000) >> 12;
					BaseForm.store.lose_block ( h );
					tick ( 100 ); // an aproximation to (buffer staggering) 65.6ms
					break;
				case 1170:
					// Setting bit 23 of the address installs a new Random as clear_new_blocks;
					// leaving it clear sets clear_new_blocks to null.
					store_address = singly_modified_address ();
					// no need to chekc the given number is a valid random variate number
					BaseForm.store.clear_new_blocks = ((store_address & 0x800000) == 0) ? null :
						new System.Random ();
					tick ( 10 );
					break;
				case 1171:
					// Sets the job's maximum number of store blocks to address/8; 1172 and 1173
					// report the core page and block limits times 8.
					store_address = singly_modified_address ();
					// no need to check that fixed store has not already aloctaed too many blocks
					BaseForm.store.Baseform.Max_store_blocks = store_address >> 3;
					tick ( 10 );
					break;
				case 1172:
					bline[current_instruction.BaNumber] = BaseForm.store.Baseform.Max_Core_Pages << 3;
					tick ( 10 );
					break;
				case 1173:
					bline[current_instruction.BaNumber] = BaseForm.store.Baseform.Max_store_blocks << 3;
					tick ( 10 );
					break;
				case 1262: // new v4 instruction
					store_address = singly_modified_address ();
					// The tape number is address/8, and only 0-99 and 128 are accepted. B[Ba] gets
					// 8388608 for an empty slot, 0 for a one-inch tape, 8 for a disc and 5 for a
					// half-inch tape; any other file type leaves B[Ba] unchanged.
					h = (store_address >> 3);
					if ( h != 128 && (h < 0 || h > 99) ) // cannot remove ABL
					{
						throw new TapeNotDefinedException ( h );
					}

					MagneticFile magnetictape = reg.Inputoutput.oneinchtape[h];
					if ( magnetictape == null )
					{
						bline[current_instruction.BaNumber] = 8388608;
					}
					else // would be better to have "write" property in the Magnetic file
					{
						switch ( magnetictape.Magnetic_File_Type ) // only one-inch supported in fixed store Aleph 256
						{
							case MagneticFileType.ONE_INCH:
								bline[current_instruction.BaNumber] = 0; // b register
								break;
							case MagneticFileType.DISC:
								bline[current_instruction.BaNumber] = 8; // b register
								break;
							case MagneticFileType.HALF_INCH:
								bline[current_instruction.BaNumber] = 5; // b register
								break;
						}
					}
					tick ( 30 ); // an aproximation to (buffer staggering) 65.6ms
					break;
				default:
					// Any other extracode is entered as a routine running under B126.
					enterextracodecontrol ();
					break;
			}
			// breakpointwritten carries the last value assigned in the cases that set it, such as
			// 1023, 1024, 1037 and 1140.
			return breakpointwritten ? ExecPhase.BREAKPOINT_WRITTEN : ExecPhase.CONTINUING;
		} // end of large switch statement
		// This procedure is deliberately a mirror image of the ex function of the Atlas.
		// It is exact word for word except the instructions to CPU and Io Channel
		// have been omitted.
		private void enterextracodecontrol ()
		{
			/* Stores section with appropriate control register number used internally (126) */
			bline[126] =   /* changed to B126 from B351 in 17th August 1999 */
				((current_instruction.Function & 63) << 3) |
				((current_instruction.Function & 448) << 5) |
				8388608;
			// B126 has just been built from the function: bits 0-5 move to bits 3-8, bits 6-8 move
			// to bits 11-13, and bit 23 is set. Octal function 1234 (668) gives 8392928. B119 then
			// gets the doubly modified address for functions of 832 and above, and the singly
			// modified address below that.
			bline[119] = current_instruction.Function >= 832 ?
				doubly_modified_address () : singly_modified_address ();
			// B121 gets Ba times 4 unless Ba is 122; in that case B121 keeps its old value.
			if ( current_instruction.BaNumber != 122 )
				bline[121] = current_instruction.BaNumber << 2;
			// The next fetch uses B126 as the program counter, so the routine starts at the
			// address just built. A later hardware instruction with function bits 0x140 set brings
			// control back to B127.
			reg.controlregisternumber = 126;
		}
		

		private int decimalisedt ( int what )
		{
			// Converts 0-99 into two BCD digits, so 37 gives 0x37; larger values spill into the
			// higher bits.
			return (what / 10) << 4 | (what % 10);
		}
		private int singly_modified_address ()
		{
			// A Bm of 122 acts as a zero modifier. The sum is masked to 24 bits after adding,
			// because + binds tighter than &. Bm = -8 with half-word 16 gives 8, and so does
			// 0xFFFFF8 + 0x10 after wrapping.
			int modifier = current_instruction.BmNumber == 122 ?
				0 : bline[current_instruction.BmNumber];
			int mask = 0xFFFFFF;
			return modifier + current_instruction.half_word[1].Integer & mask;
		}
		private int contents_of_singly_modified_address ()
		{
			// The address is worked out again from the current B-lines on every call, so within
			// one instruction each call sees any B-line already changed.
			return BaseForm.store.getHalfWord ( singly_modified_address () ).Integer;
		}
		private int doubly_modified_address ()
		{
			int modifier = current_instruction.BmNumber == 122 ?
				0 : bline[current_instruction.BmNumber];
			int mask = 0xFFFFFF;
			// Adds B[Ba] as a second modifier, with no special case for 122 in Ba, and masks the
			// sum to 24 bits.
			return bline[current_instruction.BaNumber] + modifier +
				current_instruction.half_word[1].Integer & mask;
		}
		private Word contents_of_doubly_modified_address ()
		{
			// Reads a full word, the floating-point operand, at the doubly modified address.
			return BaseForm.store.getWord ( doubly_modified_address () );
		}

		private string instruction_display ()
		{
			// Renders the function as four octal digits for trap messages: bit 9 first, then three
			// three-bit groups, each added to '0'. Function 668 gives "1234".
			int f = current_instruction.Function;
			StringBuilder ans = new StringBuilder ();
			ans.Append ( (char) ((f >> 9 & 1) + 48) );
			ans.Append ( (char) ((f >> 6 & 7) + 48) );
			ans.Append ( (char) ((f >> 3 & 7) + 48) );
			ans.Append ( (char) ((f & 7) + 48) );
			return ans.ToString ();
		}

		private void tick ( int amount )
		{
			// Accumulates simulated time in raw units. When 2048 is reached, the job count and the
			// local timer each go up by one, the limits are checked, and the remainder is kept, so
			// 2040 plus 50 leaves 42.
			reg.rawinstructioncount += amount;
			if ( reg.rawinstructioncount >= 2048 )
			{
				local_timer++;
				reg.instructioninterruptcount++;
				// The job limit triggers when the count equals max_time_limit, and the local limit
				// when local_timer reaches local_timer_limit.
				if ( max_time_limit == reg.instructioninterruptcount )
				{
					throw new CTimeExceededException ();
				}
				if ( local_timer >= local_timer_limit )
				{
					throw new CTimeExceededException ();
				}
				reg.rawinstructioncount &= 2047;
			}
		}
	}
}
