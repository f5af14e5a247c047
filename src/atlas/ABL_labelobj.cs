/*
 * Represents one numbered label whose location is either known or still to be worked out from an
 * expression text. Location can be read only once the label is known. evaluatedeferredexpression
 * decodes the expression in the library and routine where the label was defined, then either fixes
 * the location or leaves the label unknown.
 */
using System;

namespace atlas
{
	public class ABL_labelobj : ABL_searchobj
	{
		private HalfWord location;
		public ABL_LabelType labtype;
		private String expression;
		// Public beause the spec defines members of ABL_labelobj that put
		// these in scope, and the 'normal' approach would be to define
		// explicit accessor functions.
		public ABL_routineobj contextroutine = null;
		public ABL_libraryobj contextlibrary = null;


		//--------------------------------------------------------------
		// ABL_labelobj::Constructor
		//

		public ABL_labelobj(int id, HalfWord location)
		{
            this.id = id;
            this.location = location;
			labtype = ABL_LabelType.KNOWN;
			expression = null;
			contextroutine = null;
			contextlibrary = null;
		}

		public ABL_labelobj(int id)
		{
			this.id = id;
			this.labtype = ABL_LabelType.UNKNOWN;
			this.expression = "";
		}

		//--------------------------------------------------------------
		// ABL_labelobj::Location --- Get and set a label's location.
		//

		public HalfWord Location
		{
			// Reading a label that is still unknown throws MissingFieldException rather than
			// returning a location.
			get
			{
				if (labtype == ABL_LabelType.KNOWN)
					return location;
				else
					throw new MissingFieldException("Label "+(this)+" not set.");
			}

			// Setting a location also marks the label known, so it can be read afterwards.
			set
			{
				location = value;
				labtype = ABL_LabelType.KNOWN;
			}
		}

		//--------------------------------------------------------------
		// ABL_labelobj::Expression --- Get and set a label's expression.
		//

		public String Expression
		{
			get { return expression; }
			set { expression = value; }
		}

		//--------------------------------------------------------------
		// ABL_labelobj::evaluatedeferredexpression --- (Re)evaluate an expression.
		//

		public void evaluatedeferredexpression(ABL_lookup parameters, ABL_SourceLine parentline)
		{
			// A label with no deferred expression is left as it is.
			if ((Expression.Length == 0))
				return;
			string expr = Expression;
			var tok = new ABL_SourceToken(Expression, parameters, parentline);
			ABL_libraryobj currentlibrary = parameters.CurrentLibrary;
			ABL_routineobj currentroutine = parameters.CurrentRoutine;
			// The lookup's current library and routine are switched to the label's own context for
			// the decode, then restored to the caller's.
			parameters.CurrentLibrary = contextlibrary;
			parameters.CurrentRoutine = contextroutine;
			int val = tok.decode_address();
			parameters.CurrentLibrary = currentlibrary;
			parameters.CurrentRoutine = currentroutine;
			if (!tok.NoValueYet)
			{
				Location = new HalfWord(val);
				labtype = ABL_LabelType.KNOWN;
			}
			else
			{
				// The expression can't be valued yet, so the label stays unknown and keeps its
				// text for a later attempt.
				labtype = ABL_LabelType.UNKNOWN;
				Expression = expr;
			}
		}
	}
}
