namespace atlas
{
	/// <summary>
	/// Phases of a run from source selection to execution; the running states differ only in how
	/// stepping proceeds.
	/// </summary>
	public enum AppPhase
	{
		READY_TO_START,         //source file specified, we are okay to start a test run
		COMPILER_LOADED,        //loaded compiler from a file (except fixed store)
		COMPILE_FAILED,         //compilation has failed - fix and restart
		READY_TO_RUN,           //source file compiled, and freeze done - ready to start run
		RUNNING,                //app is running
		CONTINUING,             //app is running, but free running (ie. F10 not single step)
		ONE_SHOTTING,           //app is running 1 instruction, then stopping
		COMPILING_FIXED_STORE,  //app is being cold booted, as 820/830 fixed store
	}
}
