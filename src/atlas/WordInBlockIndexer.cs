/*
 * Holds a block's 512 words by index. Setting a slot also stamps the parent block's last write
 * with the store's current halt count, and an index outside 0–511 throws.
 */
namespace atlas
{
    public class WordInBlockIndexer
    {
        private Word[] full_word = new Word[512];
        private Block parent;
        public WordInBlockIndexer(Block parent)
        {
            this.parent = parent;
        }
        public Word this[int sub]
        {
            get
            {
                return full_word[sub];
            }
            set
            {
                full_word[sub] = value;
                parent.Lastwrite = BaseForm.store.lasthalt;
            }
        }
    }
}
