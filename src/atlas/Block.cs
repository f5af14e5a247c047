/*
 * Models one 512-word block of the store, along with its breakpoints, its octal block number text
 * and an optional window that shows its contents. Words are stored and read through a
 * WordInBlockIndexer, and each word stored through it records the store's current halt count as
 * the block's last write. The shared store state is reached through the static BaseForm.store, and
 * the owning BaseForm is told to redraw its store displays whenever breakpoints or the window
 * change. A comparer orders blocks by block number.
 */
using System;
using System.Text;
using System.Collections;

namespace atlas
{
    public class Block
    {
        public WordInBlockIndexer full_word;
        private int lastwrite;
        /// <summary>
        /// Throws Block_creation_exception when bit 0x800 of the number is clear and the number is
        /// not below the store's trapped creation limit; numbers with that bit set are never
        /// checked.
        /// </summary>
        public Block(int blocknumber, BaseForm baseform, Random clear_new_blocks)
        {
            full_word = new WordInBlockIndexer(this);
            // Every one of the 512 slots gets a new Word built from the given Random, so no slot
            // is null after construction.
            for (int a = 0; a < 512; a++)
                full_word[a] = new Word(clear_new_blocks);
            lastwrite = 0;
            breakpoints = new ArrayList();
            this.baseform = baseform;
            block_form = null;
            if ((blocknumber & 0x800) == 0)
                if (!(blocknumber < BaseForm.store.trapped_block_creation_limit))
                    throw new Block_creation_exception();
        }
        /// <summary>
        /// Passes 0, so the limit check runs and needs BaseForm.store to exist.
        /// </summary>
        public Block() : this(0, null, null) { }
        /// <summary>
        /// Closes any window still open when the block is collected.
        /// </summary>
        ~Block() { if (block_form != null) block_form.Close(); }
        public BaseForm Baseform
        {
            get { return baseform; }
        }
        private PhysicalPage physical_location;
        public PhysicalPage Page
        {
            get { return physical_location; }
            set { physical_location = value; }
        }
        public int Lastwrite
        {
            set { lastwrite = value; }
        }

        private BlockForm block_form;
        public BlockForm Block_Form
        {
            get { return block_form; }
            set { block_form = value; }
        }
        private ArrayList breakpoints;
        private int blocknumber;
        public int BlockNumber
        {
            get { return blocknumber; }
            set
            {
                // Sets the field before the header refresh below, so an open window gets the new
                // number and text together.
                blocknumber = value;
                blocknumbertext = new StringBuilder();
                // Writes the low 12 bits as four octal digits, high digit first, and drops any
                // higher bits; 83 becomes "0123".
                for (int a = 0; a < 4; a++)
                    blocknumbertext.Append((char)(48 + ((ushort)(blocknumber >> (9 - (3 * a))) & 7)));
                if (BlockIsDisplayed)
                {
                    block_form.setHeader(blocknumber, blocknumbertext);
                }
            }
        }
        public bool BlockIsDisplayed
        {
            get { return (block_form != null); }
        }

        private StringBuilder blocknumbertext;
        public string BlockNumberText
        {
            get
            {
                return blocknumbertext.ToString();
            }
        }
        private BaseForm baseform;
        public int LastWrite
        {
            get { return lastwrite; }
            set { lastwrite = value; }
        }
        public int LastHalt
        {
            get { return BaseForm.store.lasthalt; }
            set { BaseForm.store.lasthalt = value; }
        }
        public bool contains_break_points()
        {
            return (breakpoints.Count != 0);
        }
        public bool has_been_updated()
        {
            // True only when the last update touched the store and that location, shifted right 12
            // bits, equals this block's number.
            return ((baseform.last_updated.store_updated) && (baseform.last_updated.updated_store_location >> 12 == blocknumber));
        }
        /// <summary>
        /// Returns the breakpoint's position in the list, or -1, by linear search.
        /// </summary>
        public int is_break_point(int wordnumber)
        {
            for (int a = 0; a < breakpoints.Count; a++)
                if ((int)breakpoints[a] == wordnumber) return a;
            return -1;
        }
        public override string ToString()
        {
            return blocknumbertext.ToString();
        }
        public void remove_block_display()
        {
            block_form = null;
            baseform.invalidate_store_displays();
        }
        /// <summary>
        /// Toggles the word's breakpoint: removes it if present, otherwise appends it.
        /// </summary>
        public void change_debug_status(int wordnumber)
        {
            int n = is_break_point(wordnumber);
            if (n >= 0)
                breakpoints.RemoveAt(n);
            else
                breakpoints.Add(wordnumber);
            baseform.invalidate_store_displays();
        }
        /// <summary>
        /// Opens a window on the block if none is open, otherwise closes and forgets it.
        /// </summary>
        public void reverse_display_status()
        {
            if (block_form == null)
            {
                block_form = new BlockForm(this, baseform);
                block_form.setHeader(blocknumber, blocknumbertext);
                block_form.Show();
                // Drawn again once shown: under Mono the contents drawn while the form was being
                // built do not survive its first showing.
                block_form.displayblockcontents();
            }
            else
            {
                block_form.Close();
                block_form = null;
            }
            baseform.invalidate_store_displays();
        }
        /// <summary>
        /// Pads with leading spaces to at least four characters: 7 becomes "   7"; longer numbers
        /// are left as they are.
        /// </summary>
        public string decimaladdress()
        {
            string decaddr = ((long)blocknumber).ToString();
            while (decaddr.Length < 4)
                decaddr = " " + decaddr;
            return decaddr;
        }
        /// <summary>
        /// Copies values into this block's existing half-words without replacing Word objects; only
        /// the indexer's getter is used, so LastWrite stays unchanged.
        /// </summary>
        public void copy(Block that)
        {
            for (int a = 0; a < 512; a++)
            {
                full_word[a].half_word[0].Integer = that.full_word[a].half_word[0].Integer;
                full_word[a].half_word[1].Integer = that.full_word[a].half_word[1].Integer;
            }
        }
    }

    public class myReverserClass : System.Collections.IComparer
    {
        /// <summary>
        /// Sorts in ascending block number and never returns 0: equal numbers give 1, and a null x
        /// sorts first.
        /// </summary>
        int IComparer.Compare(Object x, Object y)
        {
            if (x == null) return -1;
            if (y == null) return  1;
            Block ax = (Block)x, ay = (Block)y;
            if (ax.BlockNumber < ay.BlockNumber) return -1; else return 1;

        }
    }
}
