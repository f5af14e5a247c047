/*
 * Links a physical page to the block it holds and the time of its last access.
 */
namespace atlas
{
	public class PhysicalPage
	{
        private Block block;
        private long last_access;
        public Block Block
        {
			get { return block;}
			set { block = value;}
		}
        public long Last_access
        {
			get {return last_access;}
			set {last_access = value;}
		}
	}
}
