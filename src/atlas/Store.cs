using System;
using System.Collections;

namespace atlas
{
	/// <summary>
	/// The one-level store behind BaseForm.store. An address is a block number (bits 12-23), a
	/// word (bits 3-11) and a character (bits 0-2; 4 is the second half word). Blocks are made on
	/// first use. User blocks (below J4) live on the drum, and those in use are paged into core,
	/// the least recently used going back to the drum when core is full. Blocks from J4 upwards
	/// belong to the supervisor (fixed and subsidiary store) and may be reached only under
	/// extracode control.
	/// </summary>
	public class Store
	{
		private BaseForm baseform;
		private ArrayList store_blocks;
		private ArrayList core_pages;
		private long access_clock;
		private int drum_transfer_count;
		private bool fixedstorewritesallowed;

		public int lasthalt;
		public int trapped_block_creation_limit;
		public int goto_on_trapped_block_creation;
		public Random clear_new_blocks;

		public Store(BaseForm baseform)
		{
			this.baseform = baseform;
			store_blocks = new ArrayList();
			core_pages = new ArrayList();
			lasthalt = 1;
			trapped_block_creation_limit = 0x800;
			goto_on_trapped_block_creation = 0;
			clear_new_blocks = null;
		}

		public BaseForm Baseform
		{
			get { return baseform; }
		}

		/// <summary>
		/// Every block that exists, in block number order.
		/// </summary>
		public ArrayList Store_Blocks
		{
			get { return store_blocks; }
		}

		public int User_block_count
		{
			get
			{
				int count = 0;
				foreach (Block b in store_blocks)
					if ((b.BlockNumber & 0x800) == 0) count++;
				return count;
			}
		}

		public int Drum_transfer_count
		{
			get { return drum_transfer_count; }
		}

		/// <summary>
		/// Set while the fixed store itself is compiled, when the compiler may write anywhere.
		/// </summary>
		public bool FixedStoreWritesAllowed
		{
			get { return fixedstorewritesallowed; }
			set { fixedstorewritesallowed = value; }
		}

		public Block get_extant_block(int number)
		{
			foreach (Block b in store_blocks)
				if (b.BlockNumber == number)
					return b;
			return null;
		}

		private void check_access(int address)
		{
			if ((address & 0x800000) != 0 && baseform != null && baseform.reg != null && baseform.reg.controlregisternumber == 127)
				throw new SVOperandException();
		}

		/// <summary>
		/// The block, made if it does not exist yet, and brought into core.
		/// </summary>
		private Block get_block(int number)
		{
			Block b = get_extant_block(number);
			if (b == null)
			{
				if ((number & 0x800) == 0 && baseform != null && User_block_count >= baseform.Max_store_blocks)
					throw new AtlasRunTimeException("STORE LIMIT EXCEEDED (" + baseform.Max_store_blocks + " blocks).", 124);
				b = new Block(number, baseform, clear_new_blocks);
				b.BlockNumber = number;
				int i = 0;
				while (i < store_blocks.Count && ((Block)store_blocks[i]).BlockNumber < number) i++;
				store_blocks.Insert(i, b);
				page_in(b, false);
			}
			else
				page_in(b, true);
			return b;
		}

		private void page_in(Block b, bool from_drum)
		{
			if ((b.BlockNumber & 0x800) != 0)
				return;
			if (b.Page == null)
			{
				int core = baseform == null ? 32 : baseform.Max_Core_Pages;
				while (core_pages.Count >= core && core_pages.Count > 0)
				{
					PhysicalPage oldest = (PhysicalPage)core_pages[0];
					foreach (PhysicalPage p in core_pages)
						if (p.Last_access < oldest.Last_access) oldest = p;
					page_out(oldest.Block);
				}
				PhysicalPage page = new PhysicalPage();
				page.Block = b;
				b.Page = page;
				core_pages.Add(page);
				if (from_drum) drum_transfer_count++;
			}
			b.Page.Last_access = ++access_clock;
		}

		private void page_out(Block b)
		{
			if (b.Page == null) return;
			core_pages.Remove(b.Page);
			b.Page = null;
			drum_transfer_count++;
		}

		public Word getWord(int address)
		{
			return get_block((address >> 12) & 0xFFF).full_word[(address >> 3) & 0x1FF];
		}

		/// <summary>
		/// A read made by the hardware itself (an instruction fetch).
		/// </summary>
		public Word getWord(int address, bool hardware)
		{
			if (hardware)
			{
				check_access(address);
				// Fixed store is made only by compiling it; an extracode with no routine there
				// would otherwise run on through empty words.
				if ((address & 0x800000) != 0 && get_extant_block((address >> 12) & 0xFFF) == null)
					throw new AtlasRunTimeException("NO FIXED STORE at " + new HalfWord(address).ToOctalString() + ".", -1);
			}
			return getWord(address);
		}

		public HalfWord getHalfWord(int address)
		{
			return getWord(address).half_word[(address >> 2) & 1];
		}

		/// <summary>
		/// Returns true when the word written holds a breakpoint, so the display can be brought
		/// up to date before the next instruction.
		/// </summary>
		public bool setHalfWord(int address, int value)
		{
			check_access(address);
			getHalfWord(address).Integer = value;
			Block b = get_extant_block((address >> 12) & 0xFFF);
			b.LastWrite = lasthalt;
			if (baseform != null)
			{
				baseform.last_updated.store_updated = true;
				baseform.last_updated.updated_store_location = address;
			}
			Trace.halfword(address, value);
			return b.is_break_point((address >> 3) & 0x1FF) >= 0;
		}

		/// <summary>
		/// The six-bit character at a character address.
		/// </summary>
		public int getChar(int address)
		{
			return (getHalfWord(address).Integer >> (18 - 6 * (address & 3))) & 63;
		}

		public void setChar(int address, int c)
		{
			int shift = 18 - 6 * (address & 3);
			HalfWord h = getHalfWord(address);
			setHalfWord(address, (h.Integer & ~(63 << shift)) | ((c & 63) << shift));
		}

		private void check_compiler_address(int address)
		{
			int block = (address >> 12) & 0xFFF;
			if (!fixedstorewritesallowed && block > 1535)
				throw new ABL_CompilerAddressException(block);
		}

		/// <summary>
		/// A write by the ABL compiler: a user program may not be placed above block 1535.
		/// </summary>
		public void CompilerSetHalfWord(int address, HalfWord value)
		{
			CompilerSetHalfWord(address, value.Integer);
		}

		public void CompilerSetHalfWord(int address, int value)
		{
			check_compiler_address(address);
			get_block((address >> 12) & 0xFFF).full_word[(address >> 3) & 0x1FF].half_word[(address >> 2) & 1].Integer = value;
		}

		public void CompilerSetChar(int address, int c)
		{
			check_compiler_address(address);
			int shift = 18 - 6 * (address & 3);
			HalfWord h = get_block((address >> 12) & 0xFFF).full_word[(address >> 3) & 0x1FF].half_word[(address >> 2) & 1];
			h.Integer = (h.Integer & ~(63 << shift)) | ((c & 63) << shift);
		}

		public bool isbreakpoint(int address)
		{
			Block b = get_extant_block((address >> 12) & 0xFFF);
			return b != null && b.is_break_point((address >> 3) & 0x1FF) >= 0;
		}

		private void remove(Block b)
		{
			if (b.Page != null)
				core_pages.Remove(b.Page);
			store_blocks.Remove(b);
			if (b.BlockIsDisplayed)
				b.Block_Form.Close();
		}

		public void release_block(int number)
		{
			Block b = get_extant_block(number);
			if (b != null) remove(b);
		}

		/// <summary>
		/// Extracode 1167: the block is lost, contents and all; one that does not exist is a fault.
		/// </summary>
		public void lose_block(int number)
		{
			Block b = get_extant_block(number);
			if (b == null)
				throw new AtlasRunTimeException("BLOCK " + number + " DOES NOT EXIST.", 124);
			remove(b);
		}

		public void lose_blocks_at_or_above(int number)
		{
			foreach (Block b in store_blocks.ToArray())
				if (b.BlockNumber >= number && (b.BlockNumber & 0x800) == 0)
					remove(b);
		}

		/// <summary>
		/// Extracodes 1162/1163: copies block from into block to (made if need be); without
		/// keep_original the original is released afterwards.
		/// </summary>
		public void duplicate_block(int from, int to, bool keep_original)
		{
			Block source = get_extant_block(from);
			if (source == null)
				throw new AtlasRunTimeException("BLOCK " + from + " DOES NOT EXIST.", 124);
			get_block(to).copy(source);
			if (!keep_original)
				remove(source);
		}

		/// <summary>
		/// Extracode 1164: block from becomes block to, which must not exist yet.
		/// </summary>
		public void rename_block(int from, int to)
		{
			Block b = get_extant_block(from);
			if (b == null)
				throw new AtlasRunTimeException("BLOCK " + from + " DOES NOT EXIST.", 124);
			if (get_extant_block(to) != null)
				throw new AtlasRunTimeException("BLOCK " + to + " ALREADY EXISTS.", 124);
			store_blocks.Remove(b);
			b.BlockNumber = to;
			int i = 0;
			while (i < store_blocks.Count && ((Block)store_blocks[i]).BlockNumber < to) i++;
			store_blocks.Insert(i, b);
		}

		/// <summary>
		/// Extracode 1165: sends the block from core to the drum. Returns false when it cannot go
		/// (it is supervisor store).
		/// </summary>
		public bool discard_block_to_drum(int number)
		{
			Block b = get_extant_block(number);
			if (b == null || (number & 0x800) != 0)
				return false;
			page_out(b);
			return true;
		}

		/// <summary>
		/// Extracode 1166: brings the block into core.
		/// </summary>
		public void read_block_to_page(int number, int page)
		{
			get_block(number);
		}

		public void send_blocks_to_overflow(int number, int page, int count)
		{
			for (int i = 0; i < count; i++)
				discard_block_to_drum(number + i);
		}

		public void retrieve_blocks_from_overflow(int number, int page, int count)
		{
			for (int i = 0; i < count; i++)
				if (get_extant_block(number + i) != null)
					get_block(number + i);
		}

		/// <summary>
		/// Extracode 1155: the address of the lowest user block numbered at least the one given,
		/// or J4 when there is none.
		/// </summary>
		public int get_smallest_block_number(int number)
		{
			foreach (Block b in store_blocks)
				if (b.BlockNumber >= number && (b.BlockNumber & 0x800) == 0)
					return b.BlockNumber << 12;
			return 0x800000;
		}

		/// <summary>
		/// Called at each halt: the displayed blocks are redrawn and the halt counted.
		/// </summary>
		public void ReviewDisplays()
		{
			foreach (Block b in store_blocks.ToArray())
				if (b.BlockIsDisplayed)
					b.Block_Form.displayblockcontents();
			lasthalt++;
			display_current_blocks();
		}

		/// <summary>
		/// Brings the console's list of blocks up to date.
		/// </summary>
		public void display_current_blocks()
		{
			if (baseform != null)
				baseform.show_block_list();
		}
	}
}
