/*
 * Records what a search of a supervisor tape found about compilers.
 */
namespace atlas {

public class SupervisorTapeSearchResult {
	public int highest_compiler_number;
	public int block_number_of_extant_compiler;
	public int size_of_extant_compiler;
	public int compiler_number_of_extant_compiler;
	public CompilerSearchResult search_result;

	public SupervisorTapeSearchResult() {
		// Starts with no compiler number seen and the search result set to absent.
		this.highest_compiler_number = -1;
		this.search_result = CompilerSearchResult.ABSENT;
	}
}
 
}
