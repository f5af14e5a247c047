/*
 * Holds the two half-words of a word, reached by index 0 or 1; any other index throws.
 */
namespace atlas
{
    public class HalfWordInWordIndexer
    {
        private HalfWord[] half_word = new HalfWord[2];
        public HalfWord this[int sub]
        {
            get
            {
                return half_word[sub];
            }
            set
            {
                half_word[sub] = value;
            }
        }
    }
}
