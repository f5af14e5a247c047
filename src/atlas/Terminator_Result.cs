/*
 * Carries one terminator match: its type letter, where '\0' means none, and the text before and
 * after it. The no-argument constructor leaves both strings null.
 */
namespace atlas {
    public class Terminator_Result {
        public char type;
        public string before;
        public string after;
        public Terminator_Result () {
            type = '\0';
        }
        public Terminator_Result (char type) {
            this.type = type;
            before = "";
            after = "";
        }
        public Terminator_Result (char type, string before, string after) {
            this.type = type;
            this.before = before;
            this.after = after;
        }
    }
}
