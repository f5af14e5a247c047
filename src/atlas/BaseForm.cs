using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace atlas
{
	/// <summary>
	/// The console of the emulator. It owns the store, the registers and the executor, shows the
	/// registers and the peripherals' activity, lists the blocks of store (a double click shows
	/// one), and takes F5 (continue) and F11 (single shot) from any of the emulator's windows.
	/// </summary>
	public class BaseForm : EnhancedForm
	{
		public static Store store;

		public Register reg;
		public executor exec;
		public LastUpdated last_updated;
		public RichTextBox activityreport;
		public bool DisplayFixedStore;
		public STOREDISPLAYMODE Store_Display_Mode;
		public JobDescription Job_description;
		public int max_tape_decks;
		public CompilerDetails requested_compiler;

		private RichTextBox messages;
		private ListBox blocklist;
		private Label statusLabel;
		private ArrayList shown_blocks = new ArrayList();
		private ArrayList jobs_in_queue = new ArrayList();
		private Supervisor supervisor;
		private AppPhase phase;
		private RegisterDisplayMode regDispMode;
		private int max_core_pages;
		private int max_drum_blocks;
		private int time_limit;
		private bool running;

		private MainMenu mainMenu;
		private MenuItem continueMenuItem;
		private MenuItem oneshotMenuItem;
		private MenuItem showAllBRegistersMenuItem;
		private MenuItem displayFixedStoreMenuItem;
		private MenuItem traceMenuItem;
		private MenuItem strictIoMenuItem;
		private MenuItem[] storeDisplayModeMenuItems;
		private MenuItem[] registerDisplayModeMenuItems;

		[STAThread]
		public static void Main()
		{
			Application.Run(new BaseForm());
		}

		public BaseForm()
		{
			Partial_registry_key = "console\\location\\";
			base.InitializeComponent();
			InitializeComponent();
			foreach (string directory in new string[] { "io/tape", "io/disc", "io/ibm", "io/orion", "io/spool", "io/output" })
				Directory.CreateDirectory(directory);
			last_updated = new LastUpdated();
			max_core_pages = Convert.ToInt32(RegistryAccess.getcurrent("core_store_size", "32"));
			max_drum_blocks = Convert.ToInt32(RegistryAccess.getcurrent("drum_store_size", "192"));
			store = new Store(this);
			reg = new Register(this);
			mount_supervisor(RegistryAccess.getcurrent("Supervisor Filename", "io/tape/supervisor.atlastape"));
			max_tape_decks = 8;
			time_limit = 5000;
			Store_Display_Mode = STOREDISPLAYMODE.OMIT_FLOATING_POINT_ZEROS;
			regDispMode = RegisterDisplayMode.ADDRESS;
			exec = new_executor();
			phase = AppPhase.READY_TO_START;
			exec.displayregisters();
			update_status();
		}

		/* ------ Configuration */

		public int Max_Core_Pages
		{
			get { return max_core_pages; }
		}

		/// <summary>
		/// Blocks a program may have in all: core and drum together.
		/// </summary>
		public int Max_store_blocks
		{
			get { return max_core_pages + max_drum_blocks; }
			set { max_drum_blocks = Math.Max(value - max_core_pages, 0); }
		}

		public ArrayList Jobs_in_queue
		{
			get { return jobs_in_queue; }
		}

		public AppPhase Phase
		{
			get { return phase; }
		}

		/// <summary>
		/// The text of the message pane (compiler reports, run results).
		/// </summary>
		public string Messages
		{
			get { return messages.Text; }
		}

		private executor new_executor()
		{
			return new executor(activityreport, reg, regDispMode, regDispMode == RegisterDisplayMode.OCTAL,
				showAllBRegistersMenuItem, supervisor, time_limit, this);
		}

		/// <summary>
		/// Puts the supervisor tape (or disc) on channel 127, making an empty one if need be.
		/// </summary>
		private void mount_supervisor(string file_name)
		{
			if (reg.Inputoutput.oneinchtape[127] != null)
				reg.Inputoutput.oneinchtape[127].Close();
			reg.Inputoutput.oneinchtape[127] = null;
			if (file_name != null)
			{
				if (!File.Exists(file_name))
					File.WriteAllBytes(file_name, new byte[0]);
				reg.Inputoutput.oneinchtape[127] = new OneInchTape(127, file_name,
					file_name.EndsWith("atlasdisc") ? MagneticFileType.DISC : MagneticFileType.ONE_INCH, OneInchTape.TAPE_SIZE, reg);
				RegistryAccess.setcurrent("Supervisor Filename", file_name);
			}
			supervisor = new Supervisor(reg);
		}

		/* ------ Messages and displays */

		/// <summary>
		/// Adds a line to the message pane below the registers.
		/// </summary>
		public void report(string text)
		{
			messages.AppendText(text + "\r\n");
			messages.SelectionStart = messages.TextLength;
			messages.ScrollToCaret();
		}

		private void update_status()
		{
			statusLabel.Text = "  " + phase.ToString().Replace('_', ' ') + "    Jobs ready: " + new JobQueue(this, jobs_in_queue).Eligable_Job_Count +
				"    Core " + max_core_pages + " + drum " + max_drum_blocks + " blocks" + (DisplayFixedStore ? "    Fixed store shown" : "");
			Text = "Atlas 1 Emulator - " + phase.ToString().Replace('_', ' ').ToLowerInvariant();
		}

		/// <summary>
		/// Lists the blocks of store: decimal and octal number, core or drum, B for breakpoints
		/// and * for a block on show. Supervisor blocks appear only with fixed store shown.
		/// </summary>
		public void show_block_list()
		{
			int top = blocklist.TopIndex;
			blocklist.BeginUpdate();
			blocklist.Items.Clear();
			shown_blocks.Clear();
			foreach (Block b in store.Store_Blocks)
			{
				if ((b.BlockNumber & 0x800) != 0 && !DisplayFixedStore)
					continue;
				shown_blocks.Add(b);
				blocklist.Items.Add(b.decimaladdress() + " J" + b.BlockNumberText +
					((b.BlockNumber & 0x800) != 0 ? " fixed" : b.Page == null ? " drum" : " core") +
					(b.contains_break_points() ? " B" : "") + (b.BlockIsDisplayed ? " *" : ""));
			}
			blocklist.EndUpdate();
			if (top < blocklist.Items.Count) blocklist.TopIndex = top;
		}

		public void invalidate_store_displays()
		{
			show_block_list();
		}

		private void blocklist_DoubleClick(object sender, EventArgs e)
		{
			if (blocklist.SelectedIndex >= 0)
				((Block)shown_blocks[blocklist.SelectedIndex]).reverse_display_status();
		}

		/* ------ Running */

		public void Continue_requested()
		{
			run(false);
		}

		public void Oneshot_requested()
		{
			run(true);
		}

		private void run(bool singleshot)
		{
			if (running)
				return;
			if (phase != AppPhase.READY_TO_RUN && phase != AppPhase.RUNNING)
			{
				report("Nothing to run: compile a program first (File menu).");
				return;
			}
			running = true;
			phase = singleshot ? AppPhase.ONE_SHOTTING : AppPhase.CONTINUING;
			update_status();
			reg.error_report = null;
			ExecPhase ep;
			try
			{
				ep = exec.executioner(singleshot, true, DisplayFixedStore);
			}
			catch (Exception e)
			{
				reg.error_report = e.Message;
				exec.displayregisters();
				ep = ExecPhase.ERROR;
			}
			finally
			{
				running = false;
			}
			switch (ep)
			{
				case ExecPhase.STOPPED:
					report("Program ended.");
					phase = AppPhase.READY_TO_START;
					break;
				case ExecPhase.ERROR:
					report("Program stopped: " + reg.error_report);
					phase = AppPhase.READY_TO_START;
					break;
				case ExecPhase.ENDING_COMPILING:
					report("Compiler finished.");
					phase = AppPhase.RUNNING;
					break;
				default:
					if (!singleshot)
						report("Stopped at breakpoint " + Trace.addressformat(reg.BRegisters[reg.controlregisternumber]).ToString().Trim() + ".");
					phase = AppPhase.RUNNING;
					break;
			}
			update_status();
		}

		/// <summary>
		/// Closes the block displays with the console (a block left with its display open would
		/// try to close it from the finalizer once the program has ended), and the peripherals.
		/// </summary>
		private void BaseForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			foreach (Block b in store.Store_Blocks.ToArray())
				if (b.BlockIsDisplayed)
					b.Block_Form.Close();
			foreach (Output output in reg.Inputoutput.outputstream)
				if (output != null) output.Close();
			foreach (OneInchTape tape in reg.Inputoutput.oneinchtape)
				if (tape != null) tape.Close();
			Trace.close_file();
		}

		/* ------ Compiling */

		/// <summary>
		/// Clears the user's store and the registers for a new program, keeping fixed store and
		/// the peripherals.
		/// </summary>
		private void reset_machine()
		{
			store.lose_blocks_at_or_above(0);
			store.trapped_block_creation_limit = 0x800;
			store.clear_new_blocks = null;
			reg.reset_cpu();
			last_updated.clear();
			exec = new_executor();
		}

		/// <summary>
		/// Compiles ABL source into store, the messages going to the message pane. For a program
		/// the entry point is put in B127; fixed store is compiled with writes above J3 allowed.
		/// </summary>
		public bool compile(Input source, string basedirectory, bool fixed_store)
		{
			report("Compiling " + source.FileName + ".");
			ABL_lookup parameters = new ABL_lookup(messages);
			ABL_SourceText text = new ABL_SourceText(source);
			ABL_Compile compilation = fixed_store ?
				new ABL_Compile(text, messages, parameters) :
				new ABL_Compile(text, messages, parameters, basedirectory);
			try
			{
				compilation.compiler();
			}
			catch (InvalidProgramException)
			{
				phase = AppPhase.COMPILE_FAILED;
				update_status();
				return false;
			}
			catch (ABL_CompileTimeError e)
			{
				report(e.Message);
				phase = AppPhase.COMPILE_FAILED;
				update_status();
				return false;
			}
			finally
			{
				store.FixedStoreWritesAllowed = false;
				show_block_list();
			}
			if (fixed_store)
			{
				report("Fixed store compiled.");
				phase = AppPhase.READY_TO_START;
			}
			else
			{
				reg.BRegisters[127] = compilation.EntryPoint.Integer;
				phase = AppPhase.READY_TO_RUN;
				report("Ready to run: F5 continues, F11 obeys one instruction.");
			}
			last_updated.clear();
			exec.displayregisters();
			store.ReviewDisplays();
			update_status();
			return true;
		}

		/// <summary>
		/// Extracode 1147 asked for the ABL compiler: the job's program (or the selected input
		/// stream) is compiled, and control goes to its entry point.
		/// </summary>
		public void call_ABL_compiler()
		{
			Input source = Job_description != null ? Job_description.Program_Input : reg.Inputoutput.SelectedInput;
			if (!compile(source, ".", false))
				throw new AtlasRunTimeException("ABL COMPILATION FAILED.", -1);
		}

		private string ask_for_file(string title, string filter)
		{
			OpenFileDialog dialogue = new OpenFileDialog();
			dialogue.Title = title;
			dialogue.Filter = filter;
			dialogue.CheckFileExists = true;
			return dialogue.ShowDialog() == DialogResult.OK ? dialogue.FileName : null;
		}

		private void compile_program(bool fixed_store)
		{
			string file = ask_for_file(fixed_store ? "Fixed store source" : "ABL program", "ABL source (*.abl;*.txt)|*.abl;*.txt|All files|*");
			if (file == null)
				return;
			compile_file(file, fixed_store);
		}

		/// <summary>
		/// Compiles an ABL source file: a program into a cleared store, or fixed store beside the
		/// program. Libraries are looked for in the file's directory.
		/// </summary>
		public bool compile_file(string file, bool fixed_store)
		{
			Job_description = null;
			if (!fixed_store)
				reset_machine();
			else
			{
				store.FixedStoreWritesAllowed = true;
				phase = AppPhase.COMPILING_FIXED_STORE;
				update_status();
			}
			Input source = new Input(file, DeviceType.CARDS, reg, 0);
			try
			{
				return compile(source, Path.GetDirectoryName(Path.GetFullPath(file)), fixed_store);
			}
			finally
			{
				source.Close();
			}
		}

		/* ------ Jobs */

		private void read_input_documents()
		{
			jobs_in_queue.Clear();
			try
			{
				ProcessIncomingFile incoming = new ProcessIncomingFile(this);
				report(incoming.Is_In_Error ? "Input read, with errors." : "Input read.");
			}
			catch (AtlasRunTimeException e)
			{
				report(e.Message);
			}
			foreach (JobDescription jd in jobs_in_queue)
				report("  " + (jd.Jd_Status == JDAnalysisResult.INPUT_DOCUMENT ? "Document" : "Job") + " '" + jd.Title + "': " +
					jd.Jd_Status.ToString().Replace('_', ' ').ToLowerInvariant());
			update_status();
		}

		/// <summary>
		/// Sets up the first job ready to run: its input documents on their streams, its outputs,
		/// tapes, store and time limit, and compiles its program.
		/// </summary>
		private void run_next_job()
		{
			JobDescription jd = null;
			foreach (JobDescription j in jobs_in_queue)
				if (j.Jd_Status == JDAnalysisResult.JOB_READY_TO_RUN) { jd = j; break; }
			if (jd == null)
			{
				report("No job is ready to run.");
				return;
			}
			jobs_in_queue.Remove(jd);
			Job_description = jd;
			report("Job '" + jd.Title + "'.");
			if (jd.Time_Limit != 0) time_limit = jd.Time_Limit;
			if (jd.Store_Blocks != 0) Max_store_blocks = jd.Store_Blocks;
			reset_machine();
			InputOutput io = reg.Inputoutput;
			for (int i = 0; i < io.inputstream.Length; i++)
				if (io.inputstream[i] != null) { io.inputstream[i].Close(); io.inputstream[i] = null; }
			foreach (int stream in jd.Input_Documents.Keys)
			{
				Input input = new Input(jd.find_document(jd.Input_Documents[stream]), DeviceType.CARDS, reg, stream);
				input.read_iso_line(false);		// DATA
				input.read_iso_line(false);		// title
				io.inputstream[stream] = input;
			}
			foreach (int stream in jd.Output_Devices.Keys)
				io.defineoutput(stream, jd.Output_Devices[stream], 0);
			foreach (int channel in jd.Tapes.Keys)
				io.oneinchtape[channel] = new OneInchTape(channel, "io/tape/" + jd.Tapes[channel] + ".atlastape",
					MagneticFileType.ONE_INCH, OneInchTape.TAPE_SIZE, reg);
			if (string.Compare(jd.Compiler, "ABL", true) != 0)
			{
				report("Only ABL programs can be compiled here; the job asks for " + jd.Compiler + ".");
				return;
			}
			compile(jd.Program_Input, ".", false);
			update_status();
		}

		/* ------ Menu handlers */

		private void show_block_menu_Click(object sender, EventArgs e)
		{
			string value = "1";
			if (InputWellListForm.InputBox("Show Block", "Block number (decimal), or an address such as 1:0:", ref value) != DialogResult.OK)
				return;
			int number;
			try
			{
				number = value.Contains(":") ? new HalfWord(value.Trim().TrimEnd(':') + (value.Trim().EndsWith(":") ? ":0" : ""), '\r').Integer >> 12 : Convert.ToInt32(value.Trim());
			}
			catch (FormatException ex)
			{
				MessageBox.Show(this, ex.Message, "Show Block");
				return;
			}
			Block b = store.get_extant_block(number);
			if (b == null)
				MessageBox.Show(this, "Block " + number + " does not exist.", "Show Block");
			else if (!b.BlockIsDisplayed)
				b.reverse_display_status();
		}

		private void configure_hardware_Click(object sender, EventArgs e)
		{
			ConfigureHardwareForm form = new ConfigureHardwareForm(max_core_pages, max_drum_blocks, store.User_block_count);
			if (form.ShowDialog(this) == DialogResult.OK)
			{
				max_core_pages = form.CoreLimit;
				max_drum_blocks = form.DrumLimit;
				RegistryAccess.setcurrent("core_store_size", max_core_pages.ToString());
				RegistryAccess.setcurrent("drum_store_size", max_drum_blocks.ToString());
				report("Store is now " + max_core_pages + " blocks of core and " + max_drum_blocks + " of drum.");
				update_status();
			}
		}

		private string[] magnetic_files(string directory, string extension)
		{
			ArrayList names = new ArrayList();
			foreach (string f in Directory.GetFiles(directory, "*" + extension))
				names.Add(Magnetic_file_Section.undecorated_filename(f));
			return (string[])names.ToArray(typeof(string));
		}

		private void supervisor_tape_Click(object sender, EventArgs e)
		{
			OneInchTapeOrDiscSelectionDialogue dialogue = new OneInchTapeOrDiscSelectionDialogue(
				new string[][] { magnetic_files("io/tape", ".atlastape"), magnetic_files("io/disc", ".atlasdisc") }, reg);
			DialogResult result = dialogue.ShowDialog(this);
			if (result == DialogResult.OK)
			{
				mount_supervisor(dialogue.Supervisor_Filename);
				report("Supervisor " + dialogue.Supervisor_Filename + " mounted on channel 127.");
			}
			else if (result == DialogResult.No)
			{
				mount_supervisor(null);
				report("Running without a supervisor tape.");
			}
			exec = new_executor();
			exec.displayregisters();
		}

		private void attach_input_Click(object sender, EventArgs e)
		{
			string value = "1";
			if (InputWellListForm.InputBox("Input Stream", "Stream number for the input file (0-63):", ref value) != DialogResult.OK)
				return;
			int stream;
			if (!int.TryParse(value.Trim(), out stream) || stream < 0 || stream > 63)
				return;
			string file = ask_for_file("Input for stream " + stream, "Input files (*.txt)|*.txt|All files|*");
			if (file == null)
				return;
			if (reg.Inputoutput.inputstream[stream] != null)
				reg.Inputoutput.inputstream[stream].Close();
			reg.Inputoutput.inputstream[stream] = new Input(file, file.EndsWith(".ptp") ? DeviceType.PAPER_TAPE : DeviceType.CARDS, reg, stream);
			report("Input stream " + stream + " reads " + file + ".");
			exec.displayregisters();
		}

		private void set_store_display_mode(int mode)
		{
			Store_Display_Mode = (STOREDISPLAYMODE)mode;
			for (int i = 0; i < storeDisplayModeMenuItems.Length; i++)
				storeDisplayModeMenuItems[i].Checked = i == mode;
			store.ReviewDisplays();
		}

		private void set_register_display_mode(int mode)
		{
			regDispMode = (RegisterDisplayMode)mode;
			for (int i = 0; i < registerDisplayModeMenuItems.Length; i++)
				registerDisplayModeMenuItems[i].Checked = i == mode;
			exec.RegDispMode = regDispMode;
		}

		private MenuItem item(string text, EventHandler handler)
		{
			return new MenuItem(text, handler);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			activityreport = new RichTextBox();
			messages = new RichTextBox();
			blocklist = new ListBox();
			statusLabel = new Label();

			continueMenuItem = item("&Continue", delegate { Continue_requested(); });
			continueMenuItem.Shortcut = Shortcut.F5;
			oneshotMenuItem = item("&Single shot", delegate { Oneshot_requested(); });
			oneshotMenuItem.Shortcut = Shortcut.F11;
			showAllBRegistersMenuItem = item("Show all &B registers", delegate { showAllBRegistersMenuItem.Checked = !showAllBRegistersMenuItem.Checked; exec.displayregisters(); });
			displayFixedStoreMenuItem = item("Display &fixed store", delegate
			{
				DisplayFixedStore = displayFixedStoreMenuItem.Checked = !displayFixedStoreMenuItem.Checked;
				show_block_list();
				update_status();
			});
			traceMenuItem = item("&Trace to file", delegate
			{
				Trace.On = !traceMenuItem.Checked;
				traceMenuItem.Checked = Trace.On;
				if (!Trace.On) Trace.close_file();
			});
			strictIoMenuItem = item("S&trict input/output", delegate { reg.Strict_io_mode = strictIoMenuItem.Checked = !strictIoMenuItem.Checked; });
			storeDisplayModeMenuItems = new MenuItem[] {
				item("Omit floating point &zeros", delegate { set_store_display_mode(0); }),
				item("Omit &repeated words", delegate { set_store_display_mode(1); }),
				item("Show &all words", delegate { set_store_display_mode(2); }) };
			registerDisplayModeMenuItems = new MenuItem[] {
				item("Registers in &decimal", delegate { set_register_display_mode(0); }),
				item("Registers in &octal", delegate { set_register_display_mode(1); }),
				item("Registers as a&ddresses", delegate { set_register_display_mode(2); }) };
			foreach (MenuItem m in storeDisplayModeMenuItems) m.RadioCheck = true;
			foreach (MenuItem m in registerDisplayModeMenuItems) m.RadioCheck = true;
			storeDisplayModeMenuItems[0].Checked = true;
			registerDisplayModeMenuItems[2].Checked = true;

			mainMenu = new MainMenu(new MenuItem[] {
				new MenuItem("&File", new MenuItem[] {
					item("&Compile ABL program...", delegate { compile_program(false); }),
					item("Compile fi&xed store...", delegate { compile_program(true); }),
					item("-", null),
					item("&Read input documents...", delegate { read_input_documents(); }),
					item("Run &next job", delegate { run_next_job(); }),
					item("-", null),
					traceMenuItem,
					item("E&xit", delegate { Close(); }) }),
				new MenuItem("&Run", new MenuItem[] {
					continueMenuItem,
					oneshotMenuItem }),
				new MenuItem("&Store", new MenuItem[] {
					item("Show &block...", show_block_menu_Click),
					displayFixedStoreMenuItem,
					item("-", null),
					storeDisplayModeMenuItems[0], storeDisplayModeMenuItems[1], storeDisplayModeMenuItems[2],
					item("-", null),
					showAllBRegistersMenuItem,
					registerDisplayModeMenuItems[0], registerDisplayModeMenuItems[1], registerDisplayModeMenuItems[2] }),
				new MenuItem("&Peripherals", new MenuItem[] {
					item("&Configure hardware...", configure_hardware_Click),
					item("&Tapes and discs...", delegate { new TapeAndDiscListDisplay(reg).ShowDialog(this); }),
					item("&Supervisor tape or disc...", supervisor_tape_Click),
					item("&Attach input stream...", attach_input_Click),
					item("&List of compilers...", delegate { new ListOfCompilersForm(supervisor.Compilers).ShowDialog(this); }),
					strictIoMenuItem }) });

			activityreport.Dock = DockStyle.Fill;
			activityreport.ReadOnly = true;
			activityreport.WordWrap = false;
			activityreport.BackColor = Color.White;
			activityreport.Font = new Font("Courier New", 8.25F);

			messages.Dock = DockStyle.Bottom;
			messages.Height = 170;
			messages.ReadOnly = true;
			messages.BackColor = Color.White;
			messages.Font = new Font("Courier New", 8.25F);

			blocklist.Dock = DockStyle.Right;
			blocklist.Width = 190;
			blocklist.Font = new Font("Courier New", 8.25F);
			blocklist.IntegralHeight = false;
			blocklist.DoubleClick += new EventHandler(blocklist_DoubleClick);

			statusLabel.Dock = DockStyle.Bottom;
			statusLabel.Height = 20;
			statusLabel.TextAlign = ContentAlignment.MiddleLeft;

			this.Controls.Add(activityreport);
			this.Controls.Add(blocklist);
			this.Controls.Add(messages);
			this.Controls.Add(statusLabel);
			this.ClientSize = new Size(900, 640);
			this.Menu = mainMenu;
			this.FormClosing += new FormClosingEventHandler(BaseForm_FormClosing);
			this.Name = "BaseForm";
			this.Text = "Atlas 1 Emulator";
			this.ResumeLayout(false);
		}
	}
}
