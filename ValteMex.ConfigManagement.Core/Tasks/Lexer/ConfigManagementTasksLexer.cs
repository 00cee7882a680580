/*
 * Splits script text into tokens: each token rule consumes characters and then writes its token
 * type and channel into the recognizer state shared with the ANTLR Lexer base. The base calls
 * mTokens once per token, and mTokens asks DFA25.Predict for an alternative number. Predict runs
 * every candidate rule on the same input, rewinding after each one, and keeps the rule that
 * consumed the most characters; mTokens then runs that rule again to consume the input for real.
 * NATIVE_BLOCK uses DFA12.Predict to choose between a braced block and a one-line form by looking
 * past "cli" and any whitespace. Whitespace goes to the hidden channel, comments are discarded
 * with Skip(), and ReportError turns any recognition error that escapes mTokens into an exception
 * carrying the line and column.
 */
using System;

using Antlr.Runtime;

using ValteMex.ConfigManagement.Core.Tasks.Grammar;


namespace ValteMex.ConfigManagement.Core.Tasks.Lexer
{
	/// <summary>
	/// Derives from the ANTLR 3 Lexer, whose token loop resets the per-token state, calls mTokens,
	/// and builds the token from state.type, state.channel and state.text unless a rule called
	/// Skip(). Apart from consuming input, the rules here act only through that shared state, which
	/// is why DFA25.Predict must restore it after each trial run.
	/// </summary>
	public class ConfigManagementTasksLexer : Antlr.Runtime.Lexer 
	{
	    /// <summary>
	    /// These numbers are what state.type receives and what the tokens carry. They are not the
	    /// alternative numbers mTokens switches on: SCRIPT is type 4 but alternative 1. The T__
	    /// names are literals with no grammar name; for example, T__50 is '{' and T__65 is "==".
	    /// </summary>
	    public const int FUNCTION = 27;
	    public const int T__68 = 68;
	    public const int T__66 = 66;
	    public const int T__67 = 67;
	    public const int T__64 = 64;
	    public const int T__65 = 65;
	    public const int T__62 = 62;
	    public const int T__63 = 63;
	    public const int MULTI_COMMENT = 48;
	    public const int FOR = 16;
	    public const int EQUALS = 9;
	    public const int T__61 = 61;
	    public const int T__60 = 60;
	    /// <summary>
	    /// No character-set test below includes -1, so end of input either ends a loop or makes a
	    /// required match fail.
	    /// </summary>
	    public const int EOF = -1;
	    public const int IF = 13;
	    public const int T__55 = 55;
	    public const int T__56 = 56;
	    public const int T__57 = 57;
	    public const int SingleLineWS = 42;
	    public const int T__58 = 58;
	    public const int CREATE = 5;
	    public const int T__51 = 51;
	    public const int T__52 = 52;
	    public const int IN = 7;
	    public const int T__53 = 53;
	    public const int T__54 = 54;
	    public const int COMMA = 12;
	    public const int T__59 = 59;
	    public const int IDENT = 30;
	    public const int Nativefrag = 47;
	    public const int QUOTED_STRING = 32;
	    public const int PLUS = 19;
	    public const int SINGLE_COMMENT = 49;
	    public const int SCRIPT_START = 29;
	    public const int DIGIT = 39;
	    public const int DOT = 8;
	    public const int T__50 = 50;
	    public const int SCRIPT = 4;
	    public const int ID_START_LETTER = 37;
	    public const int ENTITYIDENT = 31;
	    public const int NATIVE_BLOCK = 35;
	    public const int ID_LETTER = 38;
	    public const int ELSE = 14;
	    public const int NAMEDARGUMENT = 26;
	    public const int NATIVECMD = 21;
	    public const int INT = 22;
	    public const int MINUS = 20;
	    public const int MULT = 17;
	    public const int LIST = 15;
	    public const int SEMI = 11;
	    public const int NativeChunk = 41;
	    public const int COLON = 10;
	    public const int WS = 36;
	    public const int LiteralText = 40;
	    public const int NEWLINE = 45;
	    public const int PROPERTY = 25;
	    public const int NativeChip = 46;
	    public const int NUM_INT = 33;
	    public const int STATEMENTS = 24;
	    public const int FOREACH = 6;
	    public const int SingleNativeStart = 43;
	    public const int NUM_FLOAT = 34;
	    public const int DIV = 18;
	    public const int OPERATION = 28;
	    public const int SingleLineNativeChunk = 44;
	    public const int STRING = 23;

	    /// <summary>
	    /// Wraps the text in a CaseInsensitiveStringStream and hands it to the ICharStream
	    /// constructor, which builds the prediction objects.
	    /// </summary>
	    public ConfigManagementTasksLexer( string input )
		: this( new CaseInsensitiveStringStream( input ) )
	    {
	    }

	    #region BEGIN ReportError

	    public override void ReportError( RecognitionException recognitionException )
	    {
		throw new Exception( string.Format( "line {0}:{1}: {2}", 
						    recognitionException.Line,
						    recognitionException.CharPositionInLine,
						    this.GetErrorMessage( recognitionException, this.TokenNames ) ) );
	    }

	    #endregion END ReportError



		/// <summary>
		/// Builds the prediction objects but attaches no input, so an input stream has to be
		/// supplied before any token is requested.
		/// </summary>
		public ConfigManagementTasksLexer() 
		{
			InitializeCyclicDFAs();
		}
		/// <summary>
		/// Passing null state lets the base create a fresh RecognizerSharedState.
		/// </summary>
		public ConfigManagementTasksLexer(ICharStream input)
			: this(input, null) {
		}
		public ConfigManagementTasksLexer(ICharStream input, RecognizerSharedState state)
			: base(input, state) 
		{
			// Every constructor must call this, because mTokens and mNATIVE_BLOCK call Predict on
			// dfa25 and dfa12 without checking for null.
			InitializeCyclicDFAs(); 
    	}
    	
		/// <summary>
		/// Returns a fixed absolute path string; no member of this class reads it.
		/// </summary>
		override public string GrammarFileName {
			get { return "C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasks.g";} 
		}

	// $ANTLR start "SCRIPT"
	public void mSCRIPT() // throws RecognitionException [2]
	{
		// The keyword rules share one shape: they remember the type and the default channel, match
		// the literal, then publish both to state. Match throws at the first differing character,
		// so state.type is not written when the literal is absent.
		int type = SCRIPT;
		int channel = DefaultTokenChannel;
		
	    	// On "scripts" this still matches six characters, but IDENT consumes seven and wins in
	    	// DFA25.Predict, so a letter keyword followed directly by more name characters lexes
	    	// as IDENT.
	    	Match("script"); 

			// A bare "script" followed by whitespace and a name is taken by SCRIPT_START instead,
			// because that rule consumes more characters.
			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "SCRIPT"

	// $ANTLR start "CREATE"
	public void mCREATE() // throws RecognitionException [2]
	{
		int type = CREATE;
		int channel = DefaultTokenChannel;
		
	    	Match("create"); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "CREATE"

	// $ANTLR start "FOREACH"
	public void mFOREACH() // throws RecognitionException [2]
	{
		int type = FOREACH;
		int channel = DefaultTokenChannel;
		
	    	// On "foreach", FOR also matches the first three characters, but this rule's seven
	    	// characters win; on "for" followed by a non-letter, this rule throws after the third
	    	// character.
	    	Match("foreach"); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "FOREACH"

	// $ANTLR start "IN"
	public void mIN() // throws RecognitionException [2]
	{
		int type = IN;
		int channel = DefaultTokenChannel;
		
	    	// For "int" this matches two characters while INT and IDENT match three; INT comes
	    	// earlier in the rule order and wins. A lone "in" stays IN because IN is tried before
	    	// IDENT.
	    	Match("in"); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "IN"

	// $ANTLR start "DOT"
	public void mDOT() // throws RecognitionException [2]
	{
		int type = DOT;
		int channel = DefaultTokenChannel;
		
	    	// A dot is a DOT token only when no name character follows it. When one does,
	    	// ENTITYIDENT matches further, except where DFA25.Predict turns the match back into a
	    	// DOT for a method call.
	    	Match('.'); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "DOT"

	// $ANTLR start "EQUALS"
	public void mEQUALS() // throws RecognitionException [2]
	{
		int type = EQUALS;
		int channel = DefaultTokenChannel;
		
	    	// On "==", T__65 matches two characters and beats this rule.
	    	Match('='); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "EQUALS"

	// $ANTLR start "COLON"
	public void mCOLON() // throws RecognitionException [2]
	{
		int type = COLON;
		int channel = DefaultTokenChannel;
		
	    	Match(':'); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "COLON"

	// $ANTLR start "SEMI"
	public void mSEMI() // throws RecognitionException [2]
	{
		int type = SEMI;
		int channel = DefaultTokenChannel;
		
	    	Match(';'); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "SEMI"

	// $ANTLR start "COMMA"
	public void mCOMMA() // throws RecognitionException [2]
	{
		int type = COMMA;
		int channel = DefaultTokenChannel;
		
	    	Match(','); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "COMMA"

	// $ANTLR start "IF"
	public void mIF() // throws RecognitionException [2]
	{
		int type = IF;
		int channel = DefaultTokenChannel;
		
	    	// For "if(" this rule and IDENT both match two characters, and IF is tried first.
	    	Match("if"); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "IF"

	// $ANTLR start "ELSE"
	public void mELSE() // throws RecognitionException [2]
	{
		int type = ELSE;
		int channel = DefaultTokenChannel;
		
	    	Match("else"); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "ELSE"

	// $ANTLR start "LIST"
	public void mLIST() // throws RecognitionException [2]
	{
		int type = LIST;
		int channel = DefaultTokenChannel;
		
	    	// Both brackets are required. A lone '[' or ']' matches no rule, so DFA25.Predict
	    	// finds no viable alternative and ReportError ends tokenizing.
	    	Match("[]"); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "LIST"

	// $ANTLR start "FOR"
	public void mFOR() // throws RecognitionException [2]
	{
		int type = FOR;
		int channel = DefaultTokenChannel;
		
	    	Match("for"); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "FOR"

	// $ANTLR start "MULT"
	public void mMULT() // throws RecognitionException [2]
	{
		int type = MULT;
		int channel = DefaultTokenChannel;
		
	    	Match('*'); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "MULT"

	// $ANTLR start "DIV"
	public void mDIV() // throws RecognitionException [2]
	{
		int type = DIV;
		int channel = DefaultTokenChannel;
		
	    	Match('/'); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "DIV"

	// $ANTLR start "PLUS"
	public void mPLUS() // throws RecognitionException [2]
	{
		int type = PLUS;
		int channel = DefaultTokenChannel;
		
	    	// Two plus signs form T__54 instead, because that rule consumes both.
	    	Match('+'); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "PLUS"

	// $ANTLR start "MINUS"
	public void mMINUS() // throws RecognitionException [2]
	{
		int type = MINUS;
		int channel = DefaultTokenChannel;
		
	    	// Numbers carry no sign: "-5" becomes MINUS followed by NUM_INT, and "--" becomes
	    	// T__55.
	    	Match('-'); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "MINUS"

	// $ANTLR start "NATIVECMD"
	public void mNATIVECMD() // throws RecognitionException [2]
	{
		int type = NATIVECMD;
		int channel = DefaultTokenChannel;
		
	    	// "cli" alone is still a token. When NATIVE_BLOCK fails further along, as for "cli"
	    	// followed by a line break and no brace, this rule and IDENT tie at three characters,
	    	// and NATIVECMD, tried first, wins.
	    	Match("cli"); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "NATIVECMD"

	// $ANTLR start "INT"
	public void mINT() // throws RecognitionException [2]
	{
		int type = INT;
		int channel = DefaultTokenChannel;
		
	    	Match("int"); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "INT"

	// $ANTLR start "STRING"
	public void mSTRING() // throws RecognitionException [2]
	{
		int type = STRING;
		int channel = DefaultTokenChannel;
		
	    	Match("string"); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "STRING"

	// $ANTLR start "OPERATION"
	public void mOPERATION() // throws RecognitionException [2]
	{
		int type = OPERATION;
		int channel = DefaultTokenChannel;
		
	    	Match("exec"); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "OPERATION"

	// $ANTLR start "T__50"
	public void mT__50() // throws RecognitionException [2]
	{
		int type = T__50;
		int channel = DefaultTokenChannel;
		
	    	Match('{'); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "T__50"

	// $ANTLR start "T__51"
	public void mT__51() // throws RecognitionException [2]
	{
		int type = T__51;
		int channel = DefaultTokenChannel;
		
	    	Match('}'); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "T__51"

	// $ANTLR start "T__52"
	public void mT__52() // throws RecognitionException [2]
	{
		int type = T__52;
		int channel = DefaultTokenChannel;
		
	    	Match('('); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "T__52"

	// $ANTLR start "T__53"
	public void mT__53() // throws RecognitionException [2]
	{
		int type = T__53;
		int channel = DefaultTokenChannel;
		
	    	Match(')'); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "T__53"

	// $ANTLR start "T__54"
	public void mT__54() // throws RecognitionException [2]
	{
		int type = T__54;
		int channel = DefaultTokenChannel;
		
	    	// Two characters, so "++" beats PLUS in the longest-match choice.
	    	Match("++"); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "T__54"

	// $ANTLR start "T__55"
	public void mT__55() // throws RecognitionException [2]
	{
		int type = T__55;
		int channel = DefaultTokenChannel;
		
	    	Match("--"); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "T__55"

	// $ANTLR start "T__56"
	public void mT__56() // throws RecognitionException [2]
	{
		int type = T__56;
		int channel = DefaultTokenChannel;
		
	    	Match('@'); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "T__56"

	// $ANTLR start "T__57"
	public void mT__57() // throws RecognitionException [2]
	{
		int type = T__57;
		int channel = DefaultTokenChannel;
		
	    	// On "containsexact" this matches eight characters and T__60 matches thirteen, so the
	    	// longer operator wins; "containsx" gives IDENT, with nine characters.
	    	Match("contains"); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "T__57"

	// $ANTLR start "T__58"
	public void mT__58() // throws RecognitionException [2]
	{
		int type = T__58;
		int channel = DefaultTokenChannel;
		
	    	Match("startswith"); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "T__58"

	// $ANTLR start "T__59"
	public void mT__59() // throws RecognitionException [2]
	{
		int type = T__59;
		int channel = DefaultTokenChannel;
		
	    	Match("endswith"); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "T__59"

	// $ANTLR start "T__60"
	public void mT__60() // throws RecognitionException [2]
	{
		int type = T__60;
		int channel = DefaultTokenChannel;
		
	    	Match("containsexact"); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "T__60"

	// $ANTLR start "T__61"
	public void mT__61() // throws RecognitionException [2]
	{
		int type = T__61;
		int channel = DefaultTokenChannel;
		
	    	Match("startswithexact"); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "T__61"

	// $ANTLR start "T__62"
	public void mT__62() // throws RecognitionException [2]
	{
		int type = T__62;
		int channel = DefaultTokenChannel;
		
	    	Match("endswithexact"); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "T__62"

	// $ANTLR start "T__63"
	public void mT__63() // throws RecognitionException [2]
	{
		int type = T__63;
		int channel = DefaultTokenChannel;
		
	    	// On "<=" this beats T__67's single '<'. "< =" with a space gives T__67, then a hidden
	    	// SingleLineWS, then EQUALS.
	    	Match("<="); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "T__63"

	// $ANTLR start "T__64"
	public void mT__64() // throws RecognitionException [2]
	{
		int type = T__64;
		int channel = DefaultTokenChannel;
		
	    	Match(">="); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "T__64"

	// $ANTLR start "T__65"
	public void mT__65() // throws RecognitionException [2]
	{
		int type = T__65;
		int channel = DefaultTokenChannel;
		
	    	Match("=="); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "T__65"

	// $ANTLR start "T__66"
	public void mT__66() // throws RecognitionException [2]
	{
		int type = T__66;
		int channel = DefaultTokenChannel;
		
	    	// A '!' not followed by '=' matches no rule, so it stops tokenizing with an error.
	    	Match("!="); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "T__66"

	// $ANTLR start "T__67"
	public void mT__67() // throws RecognitionException [2]
	{
		int type = T__67;
		int channel = DefaultTokenChannel;
		
	    	Match('<'); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "T__67"

	// $ANTLR start "T__68"
	public void mT__68() // throws RecognitionException [2]
	{
		int type = T__68;
		int channel = DefaultTokenChannel;
		
	    	Match('>'); 

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "T__68"

	// $ANTLR start "SCRIPT_START"
	public void mSCRIPT_START() // throws RecognitionException [2]
	{
		// Recognizes "script", then whitespace, then a name, all as one token whose text covers
		// the whole span. On "script main" it consumes eleven characters and beats both SCRIPT and
		// IDENT, which stop at six.
		int type = SCRIPT_START;
		int channel = DefaultTokenChannel;
		

	    {
	    	// mSCRIPT sets state.type to SCRIPT here, and mWS and mIDENT overwrite it later; only
	    	// the assignment at the end of this method decides the final type.
	    	mSCRIPT();

	        int cnt1=0;
	        while (true) 
	        {
	            int alt1 = 2;
	            {
	            	int LA1_0 = input.LA(1);

	            	// One mWS call consumes the whole run of spaces, tabs and line breaks, so the
	            	// name may sit on a later line, and the next pass of the loop finds no
	            	// whitespace and leaves.
	            	if ( ((LA1_0 >= '\t' && LA1_0 <= '\n') || LA1_0 == '\r' || LA1_0 == ' ') )
	            	{
	            	    alt1 = 1;
	            	}


	            }
	            if ( alt1 == 1 ) 
	        	{
	        	    mWS(); 
	        	}
	        	else
	        	{
	        	    // With no whitespace right after "script", as in "scripts", the rule throws
	        	    // past the token start, so DFA25.Predict does not record it as a
	        	    // first-character failure.
	        	    if ( cnt1 >= 1 ) break;
	        	    EarlyExitException eee =
	        	        new EarlyExitException(1, input);
	        	    throw eee;
	            }
	            cnt1++;
	        }

	    	// mIDENT throws when the whitespace is followed by a digit or another non-letter, so
	    	// "script 9" lexes as SCRIPT, hidden whitespace and NUM_INT.
	    	mIDENT(); 


	    }

			// Resets the channel to the default after mWS left it on Hidden, so the combined token
			// reaches the parser.
			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "SCRIPT_START"

	// $ANTLR start "ENTITYIDENT"
	public void mENTITYIDENT() // throws RecognitionException [2]
	{
		// Matches one or more dot-and-name pairs with no leading name, so "a.b.c" lexes as IDENT
		// "a" followed by ENTITYIDENT ".b.c".
		int type = ENTITYIDENT;
		int channel = DefaultTokenChannel;
		
	        int cnt2 = 0;
	        while (true) 
	        {
	            int alt2 = 2;
	            int LA2_0 = input.LA(1);

	            // Only a dot continues the loop, and no whitespace is allowed inside it, so ".a
	            // .b" gives ENTITYIDENT ".a", hidden whitespace, then ENTITYIDENT ".b".
	            if ( (LA2_0 == '.') )
	            {
	                alt2 = 1;
	            }


	            if ( alt2 == 1 ) 
	        	{
	        	    mDOT(); 
	        	    // A dot followed by a non-letter makes mIDENT throw after the dot was
	        	    // consumed; for ".5" the trial fails, DOT wins with one character, and NUM_INT
	        	    // follows.
	        	    mIDENT(); 
	        	}
	        	else
	        	{
	        	    // When the input does not start with a dot, this throws at the token start,
	        	    // and DFA25.Predict then skips this rule for later tokens that begin with the
	        	    // same character.
	        	    if ( cnt2 >= 1 ) break;
	        	    EarlyExitException eee =
	        	        new EarlyExitException(2, input);
	        	    throw eee;
	            }
	            cnt2++;
	        }


			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "ENTITYIDENT"

	// $ANTLR start "IDENT"
	public void mIDENT() // throws RecognitionException [2]
	{
		int type = IDENT;
		int channel = DefaultTokenChannel;
		

	    {
	    	mID_START_LETTER(); 
	        while (true) 
	        {
	            int alt3 = 2;
	            {
	            	int LA3_0 = input.LA(1);

	            	// This test repeats the set in mID_LETTER. The two must stay equal, or the
	            	// loop could call mID_LETTER on a character it rejects, or stop before the
	            	// name ends.
	            	if ( ((LA3_0 >= '0' && LA3_0 <= '9') || (LA3_0 >= 'A' && LA3_0 <= 'Z') || LA3_0 == '_' || (LA3_0 >= 'a' && LA3_0 <= 'z') || (LA3_0 >= '\u0080' && LA3_0 <= '\ufffe')) )
	            	{
	            	    alt3 = 1;
	            	}


	            }
	            if ( alt3 != 1 ) 
	        	{
	        	    break;
	            }
	            mID_LETTER(); 
	        }


	    }

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "IDENT"

	// $ANTLR start "ID_LETTER"
	public void mID_LETTER() // throws RecognitionException [2]
	{
	    {
	    	// Consumes one name character and never sets state.type, so it serves only as a step
	    	// inside IDENT.
	    	if ( ( input.LA(1) >= '0' && input.LA(1) <= '9' ) || ( input.LA(1) >= 'A' && input.LA(1) <= 'Z' ) || input.LA(1) == '_' || ( input.LA(1) >= 'a' && input.LA(1) <= 'z' ) || ( input.LA(1) >= '\u0080' && input.LA(1) <= '\ufffe' ) ) 
	    	{
	    	    input.Consume();

	    	}
	    	else 
	    	{
	    	    MismatchedSetException mse = new MismatchedSetException(null,input);
	    	    // Recover consumes the offending character before the throw; inside DFA25.Predict,
	    	    // the rewind that follows undoes that consumption.
	    	    Recover(mse);
	    	    throw mse;
	    	}


	    }

	    }
	// $ANTLR end "ID_LETTER"

	// $ANTLR start "NUM_INT"
	public void mNUM_INT() // throws RecognitionException [2]
	{
		// One or more ASCII digits with no sign or separator; "007" stays one token with its
		// leading zeros.
		int type = NUM_INT;
		int channel = DefaultTokenChannel;
		


	    {
	        int cnt4 = 0;
	        while (true) 
	        {
	            int alt4 = 2;
	            {
	            	int LA4_0 = input.LA(1);

	            	if ( ((LA4_0 >= '0' && LA4_0 <= '9')) )
	            	{
	            	    alt4 = 1;
	            	}


	            }
	            if ( alt4 == 1 ) 
	        	{
	        	    mDIGIT(); 
	        	}
	        	else
	        	{
	        	    // Reached with no digit read, this throws at the token start.
	        	    if ( cnt4 >= 1 ) break;
	        	    EarlyExitException eee =
	        	        new EarlyExitException(4, input);
	        	    throw eee;
	            }
	            cnt4++;
	        }


	    }

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "NUM_INT"

	// $ANTLR start "NUM_FLOAT"
	public void mNUM_FLOAT() // throws RecognitionException [2]
	{
		int type = NUM_FLOAT;
		int channel = DefaultTokenChannel;
		


	    {
	        // Requires digits on both sides of the dot. "3.14" consumes four characters and beats
	        // NUM_INT's one, while "3.x" fails here and falls back to NUM_INT "3" followed by
	        // ENTITYIDENT ".x".
	        mNUM_INT(); 
	        Match('.'); 
	        mNUM_INT(); 


	    }

			// The inner mNUM_INT calls set NUM_INT, so this final assignment is what makes the
			// token a float.
			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "NUM_FLOAT"

	// $ANTLR start "DIGIT"
	public void mDIGIT() // throws RecognitionException [2]
	{
	    {
	    	// MatchRange throws on any character outside '0' to '9'.
	    	MatchRange('0','9'); 

	    }

	    }
	// $ANTLR end "DIGIT"

	// $ANTLR start "ID_START_LETTER"
	public void mID_START_LETTER() // throws RecognitionException [2]
	{
	    {
	    	// Digits are excluded here, so "1abc" lexes as NUM_INT "1" then IDENT "abc".
	    	if ( (input.LA(1) >= 'A' && input.LA(1) <= 'Z') || input.LA(1) == '_' || (input.LA(1) >= 'a' && input.LA(1) <= 'z') || (input.LA(1) >= '\u0080' && input.LA(1) <= '\ufffe') ) 
	    	{
	    	    input.Consume();

	    	}
	    	else 
	    	{
	    	    MismatchedSetException mse = new MismatchedSetException(null,input);
	    	    Recover(mse);
	    	    throw mse;
	    	}


	    }

	    }
	// $ANTLR end "ID_START_LETTER"

	// $ANTLR start "QUOTED_STRING"
	public void mQUOTED_STRING() // throws RecognitionException [2]
	{
		// Reads a single-quoted literal in which two quotes stand for one quote, and replaces the
		// token text with the unquoted value. For 'it''s' it matches the opening quote, reads "it"
		// and the closing quote; the loop then sees a quote, appends one quote, reads "s" and
		// matches the final quote, leaving Text as it's.
		int type = QUOTED_STRING ;
		int channel = DefaultTokenChannel;
		
	    	Match('\''); 

			// Text writes state.text, which the base uses as the token text in place of the
			// matched span, so the surrounding quotes never appear in the value and '' gives an
			// empty value.
			Text = ""; 
	        
	        int alt5 = 2;
	        int LA5_0 = input.LA(1);

	        // LiteralText needs at least one character, so it is only entered when the next
	        // character is neither a quote nor end of input.
	        if ( (LA5_0 >= 0 && LA5_0 <= '&') || (LA5_0 >= '(' && LA5_0 <= '\ufffe') )
	        {
	            alt5 = 1;
	        }
	        switch (alt5) 
	        {
	            case 1 :
	                {
	                	int LiteralText1Start4116 = CharIndex;
	                	mLiteralText(); 
	                	// The CommonToken is built only to slice the input between the two indexes
	                	// and read the raw text; it stays local and is not emitted.
	                	IToken LiteralText1 = new CommonToken(input, TokenTypes.Invalid, TokenChannels.Default, LiteralText1Start4116, CharIndex-1);
	                	Text = LiteralText1.Text;

	                }
	                break;

	        }

	        
	            // An unterminated string reaches end of input inside LiteralText and throws here.
	            Match('\''); 
	        while (true) 
	        {
	            int alt7 = 2;
	            {
	            	int LA7_0 = input.LA(1);

	            	// A quote right after a closing quote marks an escaped quote, so the text
	            	// continues; any other character ends the token.
	            	if ( (LA7_0 == '\'') )
	            	{
	            	    alt7 = 1;
	            	}


	            }
	            if ( alt7 != 1 ) 
	        	{
	        	    break;
	            }

	        	Match('\''); 
	        	Text += "\'"; 
	        	int alt6 = 2;
	        	int LA6_0 = input.LA(1);

	        	if ( (LA6_0 >= 0 && LA6_0 <= '&') || (LA6_0 >= '(' && LA6_0 <= '\ufffe') )
	        	{
	        	    alt6 = 1;
	        	}
	        	switch (alt6) 
	        	{
	        	    case 1 :
	        	        {
	        	        	int LiteralText2Start4180 = CharIndex;
	        	        	mLiteralText(); 
	        	        	IToken LiteralText2 = new CommonToken(input, TokenTypes.Invalid, TokenChannels.Default, LiteralText2Start4180, CharIndex-1);
	        	        	Text += LiteralText2.Text;

	        	        }
	        	        break;

	        	}

	        	// Each escaped quote needs another closing quote later: ''' with nothing after it
	        	// reads an empty value, appends one quote, then throws here at end of input.
	        	Match('\''); 
	        }

	    	

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "QUOTED_STRING"

	// $ANTLR start "LiteralText"
	public void mLiteralText() // throws RecognitionException [2]
	{
		

	    {
	        // Consumes at least one character other than the single quote. The set is tested
	        // twice, once to decide whether to loop and once before consuming, and both tests must
	        // stay equal.
	        int cnt8 = 0;
	        while (true) 
	        {
	            int alt8 = 2;
	            {
	            	int LA8_0 = input.LA(1);

	            	if ( ((LA8_0 >= 0 && LA8_0 <= '&') || (LA8_0 >= '(' && LA8_0 <= '\ufffe')) )
	            	{
	            	    alt8 = 1;
	            	}


	            }
	            if ( alt8 == 1 ) 
	        	{
	        	    if ( (input.LA(1) >= 0 && input.LA(1) <= '&') || (input.LA(1) >= '(' && input.LA(1) <= '\ufffe') ) 
	        	    {
	        	        input.Consume();

	        	    }
	        	    else 
	        	    {
	        	        MismatchedSetException mse = new MismatchedSetException(null,input);
	        	        Recover(mse);
	        	        throw mse;
	        	    }
	        	}
	        	else
	        	{
	        	    if ( cnt8 >= 1 ) break;
	        	    EarlyExitException eee =
	        	        new EarlyExitException(8, input);
	        	    throw eee;
	            }
	            cnt8++;
	        }


	    }

	    }
	// $ANTLR end "LiteralText"

	// $ANTLR start "NATIVE_BLOCK"
	public void mNATIVE_BLOCK() // throws RecognitionException [2]
	{
		// Captures the raw text after the "cli" keyword in one of two forms and makes it the token
		// text: a braced block whose inside is kept verbatim, or the rest of one line. s and r
		// hold slices of the input that are used only to read their text.
		int type = NATIVE_BLOCK;
		int channel = DefaultTokenChannel;
		
	        IToken s = null;
	        IToken r = null;

	        int alt12 = 2;
	        // DFA12.Predict only looks ahead for a '{' past "cli" and any whitespace; the branches
	        // below do the consuming.
	        alt12 = dfa12.Predict(input);
	        switch (alt12) 
	    	{
	    	    case 1 :
	    	        {
	    	        	mNATIVECMD(); 
	    	        	// Clearing Text first keeps "cli" and the whitespace after it out of the
	    	        	// token text.
	    	        	Text = ""; 
	    	        	while (true) 
	    	        	{
	    	        	    int alt9 = 2;
	    	        	    {
	    	        	    	int LA9_0 = input.LA(1);

	    	        	    	// This loop accepts line breaks, so the opening brace may sit on a
	    	        	    	// later line than "cli".
	    	        	    	if ( ((LA9_0 >= '\t' && LA9_0 <= '\n') || LA9_0 == '\r' || LA9_0 == ' ') )
	    	        	    	{
	    	        	    	    alt9 = 1;
	    	        	    	}


	    	        	    }
	    	        	    if ( alt9 != 1 ) 
	    	        		{
	    	        		    break;
	    	        	    }
	    	        	    mWS(); 
	    	        	}

	    	        	Match('{');

	    	        	{
	    	        		int sStart4335 = CharIndex;
	    	        		mNativeChunk(); 
	    	        		s = new CommonToken(input, TokenTypes.Invalid, TokenChannels.Default, sStart4335, CharIndex-1);
	    	        		// Antlr3.Runtime 3.5 reads a token that ends before it starts as "<EOF>"; an empty block is "".
	    	        		Text = CharIndex > sStart4335 ? s.Text : ""; 

	    	        	}

	    	        	// The block ends at the first '}' that NativeChunk does not take as part
	    	        	// of "/}"; end of input before that brace throws here.
	    	        	Match('}');

	    	        }
	    	        break;
	    	    case 2 :
	    	        {
	    	        	mNATIVECMD(); 
	    	        	Text = ""; 
	    	        	while (true) 
	    	        	{
	    	        	    int alt10 = 2;
	    	        	    {
	    	        	    	int LA10_0 = input.LA(1);

	    	        	    	// Only spaces and tabs may separate "cli" from the command in the
	    	        	    	// one-line form. After a line break, DFA12 still picks this branch
	    	        	    	// when no '{' follows, and mSingleNativeStart then throws on the
	    	        	    	// line break.
	    	        	    	if ( (LA10_0 == '\t' || LA10_0 == ' ') )
	    	        	    	{
	    	        	    	    alt10 = 1;
	    	        	    	}


	    	        	    }
	    	        	    if ( alt10 != 1 ) 
	    	        		{
	    	        		    break;
	    	        	    }
	    	        	    mSingleLineWS(); 
	    	        	}

	    	        	{
	    	        		int rStart4400 = CharIndex;
	    	        		// The first command character is read on its own so it can exclude
	    	        		// '{', space and control characters. For "cli dir /s" and a line
	    	        		// break, r is "d", the chunk adds "ir /s", and Text becomes "dir /s".
	    	        		mSingleNativeStart(); 
	    	        		r = new CommonToken(input, TokenTypes.Invalid, TokenChannels.Default, rStart4400, CharIndex-1);
	    	        		Text = r.Text; 

	    	        	}

	    	        	int alt11 = 2;
	    	        	int LA11_0 = input.LA(1);

	    	        	// The rest of the line is optional, so "cli x" and a line break gives Text
	    	        	// "x".
	    	        	if ( (LA11_0 >= 0 && LA11_0 <= '\t') || (LA11_0 >= '\u000B' && LA11_0 <= '\f') || (LA11_0 >= '\u000E' && LA11_0 <= '\ufffe') )
	    	        	{
	    	        	    alt11 = 1;
	    	        	}
	    	        	switch (alt11) 
	    	        	{
	    	        	    case 1 :
	    	        	        {
	    	        	        	int sStart4417 = CharIndex;
	    	        	        	mSingleLineNativeChunk(); 
	    	        	        	s = new CommonToken(input, TokenTypes.Invalid, TokenChannels.Default, sStart4417, CharIndex-1);
	    	        	        	Text += s.Text; 

	    	        	        }
	    	        	        break;

	    	        	}

	    	        	// A line break is required, and mNEWLINE also consumes any blank lines
	    	        	// after it, none of which enter Text; a one-line command at end of input
	    	        	// without a line break throws.
	    	        	mNEWLINE(); 

	    	        }
	    	        break;

	    	}
	    	
			state.type = type; 
	    	state.channel = channel;
	    }
	// $ANTLR end "NATIVE_BLOCK"

	// $ANTLR start "SingleNativeStart"
	public void mSingleNativeStart() // throws RecognitionException [2]
	{
	    {
	    	if ( (input.LA(1) >= '!' && input.LA(1) <= '`') || (input.LA(1) >= 'a' && input.LA(1) <= 'z') || (input.LA(1) >= '|' && input.LA(1) <= '~') || (input.LA(1) >= '\u0080' && input.LA(1) <= '\ufffe') ) 
	    	{
	    	    input.Consume();

	    	}
	    	else 
	    	{
	    	    MismatchedSetException mse = new MismatchedSetException(null,input);
	    	    Recover(mse);
	    	    throw mse;
	    	}


	    }

	    }
	// $ANTLR end "SingleNativeStart"

	// $ANTLR start "NativeChunk"
	public void mNativeChunk() // throws RecognitionException [2]
	{
		

	    {
	        // Loops until a '}' or end of input and may match nothing, which is how "cli {}"
	        // produces an empty block.
	        while (true) 
	        {
	            int alt13 = 2;
	            {
	            	int LA13_0 = input.LA(1);

	            	if ( ((LA13_0 >= 0 && LA13_0 <= '|') || (LA13_0 >= '~' && LA13_0 <= '\ufffe')) )
	            	{
	            	    alt13 = 1;
	            	}


	            }
	            if ( alt13 != 1 ) 
	        	{
	        	    break;
	            }
	            mNativeChip(); 
	        }


	    }

	    }
	// $ANTLR end "NativeChunk"

	// $ANTLR start "NativeChip"
	public void mNativeChip() // throws RecognitionException [2]
	{
		

	    // Looks two characters ahead on a '/': "/}" is taken as a pair so the brace stays inside
	    // the block, and a '/' before anything else is taken alone. The slash stays in the text,
	    // so "cli { a/}b }" gives " a/}b ".
	    int alt14 = 3;
	    int LA14_0 = input.LA(1);

	    if ( (LA14_0 == '/') )
	    {
	        int LA14_1 = input.LA(2);

	        if ( (LA14_1 == '}') )
	        {
	            alt14 = 1;
	        }
	        else 
	        {
	            alt14 = 3;
	        }
	    }
	    else if ( (LA14_0 >= 0 && LA14_0 <= '.') || (LA14_0 >= '0' && LA14_0 <= '|') || (LA14_0 >= '~' && LA14_0 <= '\ufffe') )
	    {
	        alt14 = 2;
	    }
	    else 
	    {
	        NoViableAltException nvae_d14s0 =
	            new NoViableAltException("", 14, 0, input);

	        throw nvae_d14s0;
	    }
	    switch (alt14) 
	    {
	        case 1 :
	            {
	            	Match("/}"); 


	            }
	            break;
	        case 2 :
	            {
	            	mNativefrag(); 

	            }
	            break;
	        case 3 :
	            {
	            	Match('/'); 

	            }
	            break;

	    }
	    }
	// $ANTLR end "NativeChip"

	// $ANTLR start "Nativefrag"
	public void mNativefrag() // throws RecognitionException [2]
	{
		

	    {
	        // Consumes a run of characters other than '/' and '}', stopping there so that
	        // NativeChip can examine the slash or NativeChunk can see the closing brace.
	        int cnt15 = 0;
	        while (true) 
	        {
	            int alt15 = 2;
	            {
	            	int LA15_0 = input.LA(1);

	            	if ( ((LA15_0 >= 0 && LA15_0 <= '.') || (LA15_0 >= '0' && LA15_0 <= '|') || (LA15_0 >= '~' && LA15_0 <= '\ufffe')) )
	            	{
	            	    alt15 = 1;
	            	}


	            }
	            if ( alt15 == 1 ) 
	        	{
	        	    if ( (input.LA(1) >= 0 && input.LA(1) <= '.') || (input.LA(1) >= '0' && input.LA(1) <= '|') || (input.LA(1) >= '~' && input.LA(1) <= '\ufffe') ) 
	        	    {
	        	        input.Consume();

	        	    }
	        	    else 
	        	    {
	        	        MismatchedSetException mse = new MismatchedSetException(null,input);
	        	        Recover(mse);
	        	        throw mse;
	        	    }
	        	}
	        	else
	        	{
	        	    if ( cnt15 >= 1 ) break;
	        	    EarlyExitException eee =
	        	        new EarlyExitException(15, input);
	        	    throw eee;
	            }
	            cnt15++;
	        }


	    }

	    }
	// $ANTLR end "Nativefrag"

	// $ANTLR start "SingleLineNativeChunk"
	public void mSingleLineNativeChunk() // throws RecognitionException [2]
	{
		

	    {
	        int cnt16 = 0;
	        while (true) 
	        {
	            int alt16 = 2;
	            {
	            	int LA16_0 = input.LA(1);

	            	if ( ((LA16_0 >= 0 && LA16_0 <= '\t') || (LA16_0 >= '\u000B' && LA16_0 <= '\f') || (LA16_0 >= '\u000E' && LA16_0 <= '\ufffe')) )
	            	{
	            	    alt16 = 1;
	            	}


	            }
	            if ( alt16 == 1 ) 
	        	{
	        	    if ( (input.LA(1) >= 0 && input.LA(1) <= '\t') || (input.LA(1) >= '\u000B' && input.LA(1) <= '\f') || (input.LA(1) >= '\u000E' && input.LA(1) <= '\ufffe') ) 
	        	    {
	        	        input.Consume();

	        	    }
	        	    else 
	        	    {
	        	        MismatchedSetException mse = new MismatchedSetException(null,input);
	        	        Recover(mse);
	        	        throw mse;
	        	    }
	        	}
	        	else
	        	{
	        	    if ( cnt16 >= 1 ) break;
	        	    EarlyExitException eee =
	        	        new EarlyExitException(16, input);
	        	    throw eee;
	            }
	            cnt16++;
	        }


	    }

	    }
	// $ANTLR end "SingleLineNativeChunk"

	// $ANTLR start "MULTI_COMMENT"
	public void mMULTI_COMMENT() // throws RecognitionException [2]
	{
		int type = MULTI_COMMENT;
		int channel = DefaultTokenChannel;
		

	    {
	    	Match("/*"); 

	        while (true) 
	        {
	            int alt17 = 2;
	            {
	            	int LA17_0 = input.LA(1);

	            	// A '*' counts as comment text only when a character other than '/' follows
	            	// it; a '*' before '/' or before end of input leaves the loop for the closing
	            	// match.
	            	if ( (LA17_0 == '*') )
	            	{
	            	    int LA17_1 = input.LA(2);

	            	    if ( (LA17_1 == '/') )
	            	    {
	            	        alt17 = 2;
	            	    }
	            	    else if ( ((LA17_1 >= 0 && LA17_1 <= '.') || (LA17_1 >= '0' && LA17_1 <= '\ufffe')) )
	            	    {
	            	        alt17 = 1;
	            	    }


	            	}
	            	else if ( ((LA17_0 >= 0 && LA17_0 <= ')') || (LA17_0 >= '+' && LA17_0 <= '\ufffe')) )
	            	{
	            	    alt17 = 1;
	            	}


	            }
	            if ( alt17 != 1 ) 
	        	{
	        	    break;
	            }
	            MatchAny(); 
	        }

	    	// An unterminated comment consumes everything to end of input and throws here, past
	    	// the token start.
	    	Match("*/"); 

	    	int alt20 = 2;
	    	int LA20_0 = input.LA(1);

	    	// Line breaks right after the comment are consumed with it through mNEWLINE instead of
	    	// becoming a WS token.
	    	if ( (LA20_0 == '\n' || LA20_0 == '\r') )
	    	{
	    	    alt20 = 1;
	    	}
	    	switch (alt20) 
	    	{
	    	    case 1 :
	    	        {
	    	        	mNEWLINE(); 

	    	        }
	    	        break;

	    	}

	    	// Skip() marks state.token so the base loop moves on to the next token without
	    	// emitting this one.
	    	Skip(); 

	    }

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "MULTI_COMMENT"

	// $ANTLR start "SINGLE_COMMENT"
	public void mSINGLE_COMMENT() // throws RecognitionException [2]
	{
		int type = SINGLE_COMMENT;
		int channel = DefaultTokenChannel;
		

	    {
	    	// Consumes "//" and the rest of the line, then requires at least one line break, which
	    	// it discards along with any blank lines after it; at end of input without a line
	    	// break this rule throws.
	    	Match("//"); 

	        while (true) 
	        {
	            int alt21 = 2;
	            {
	            	int LA21_0 = input.LA(1);

	            	if ( ((LA21_0 >= 0 && LA21_0 <= '\t') || (LA21_0 >= '\u000B' && LA21_0 <= '\f') || (LA21_0 >= '\u000E' && LA21_0 <= '\ufffe')) )
	            	{
	            	    alt21 = 1;
	            	}


	            }
	            if ( alt21 != 1 ) 
	        	{
	        	    break;
	            }

	        	if ( (input.LA(1) >= 0 && input.LA(1) <= '\t') || (input.LA(1) >= '\u000B' && input.LA(1) <= '\f') || (input.LA(1) >= '\u000E' && input.LA(1) <= '\ufffe') ) 
	        	{
	        	    input.Consume();

	        	}
	        	else 
	        	{
	        	    MismatchedSetException mse = new MismatchedSetException(null,input);
	        	    Recover(mse);
	        	    throw mse;
	        	}
	        }

	    	mNEWLINE(); 
	    	Skip(); 

	    }

			state.type = type; 
	        state.channel = channel;
	    }
	// $ANTLR end "SINGLE_COMMENT"

	// $ANTLR start "NEWLINE"
	public void mNEWLINE() // throws RecognitionException [2]
	{
		

	    {
	        // Matches one or more line endings, each "\n" or "\r\n"; a '\r' not followed by '\n'
	        // throws. It sets no type, so callers decide the token.
	        int cnt23 = 0;
	        while (true) 
	        {
	            int alt23 = 2;
	            int LA23_0 = input.LA(1);

	            if ( (LA23_0 == '\n' || LA23_0 == '\r') )
	            {
	                alt23 = 1;
	            }


	            if ( alt23 == 1 ) 
	        	{
	        	    int alt22 = 2;
	        	    int LA22_0 = input.LA(1);

	        	    if ( (LA22_0 == '\r') )
	        	    {
	        	        alt22 = 1;
	        	    }
	        	    switch (alt22) 
	        	    {
	        	        case 1 :
	        	            {
	        	            	Match('\r'); 

	        	            }
	        	            break;

	        	    }

	        	    Match('\n'); 
	        	}
	        	else
	        	{
	        	    if ( cnt23 >= 1 ) break;
	        	    EarlyExitException eee =
	        	        new EarlyExitException(21, input);
	        	    throw eee;
	            }
	            cnt23++;
	        }


	    }

	    }
	// $ANTLR end "NEWLINE"

	// $ANTLR start "SingleLineWS"
	public void mSingleLineWS() // throws RecognitionException [2]
	{
		// Tokenizes a run of spaces and tabs. For a run with no line break it ties with WS and
		// wins by being tried first; NATIVE_BLOCK also calls it to allow blanks before a one-line
		// command.
		int type = SingleLineWS;
		int channel = DefaultTokenChannel;
		int cnt24 = 0;

	    {
	        {
	            while (true) 
	            {
	                int alt24 = 2;
	                int LA24_0 = input.LA(1);

	                if ( (LA24_0 == '\t' || LA24_0 == ' ') )
	                {
	                    alt24 = 1;
	                }


	                if ( alt24 == 1 ) 
	            	{
	            	    if ( input.LA(1) == '\t' || input.LA(1) == ' ' ) 
	            	    {
	            	        input.Consume();

	            	    }
	            	    else 
	            	    {
	            	        MismatchedSetException mse = new MismatchedSetException(null,input);
	            	        Recover(mse);
	            	        throw mse;
	            	    }
	            	}
	            	else
	            	{
	            	    if ( cnt24 >= 1 ) break;
	            	    EarlyExitException eee =
	            	        new EarlyExitException(22, input);
	            	    throw eee;
	                }
	                cnt24++;
	            }


	        }

	    // Hidden-channel tokens are still produced, but a token stream that filters on the default
	    // channel keeps them away from the parser.
	    channel = Hidden;

			state.type = type; 
	        state.channel = channel;
	    }

	    }
	// $ANTLR end "SingleLineWS"

	// $ANTLR start "WS"
	public void mWS() // throws RecognitionException [2]
	{
		// Tokenizes any mix of spaces, tabs and line endings as one hidden token; "\t \r\n  " is a
		// single WS of six characters, longer than the two-character SingleLineWS match.
		int type = WS;
		int channel = DefaultTokenChannel;
		int cnt25 = 0;

	    {
	        {
	            while (true) 
	            {
	                int alt26 = 4;
	                // Any other character leaves alt26 at 4, which ends the loop, or throws when
	                // nothing has been read yet.
	                switch ( input.LA(1) ) 
	                {
	                case ' ':
	                    {
	                        alt26 = 1;
	                    }
	                    break;
	                case '\t':
	                    {
	                        alt26 = 2;
	                    }
	                    break;
	                case '\n':
	                case '\r':
	                    {
	                        alt26 = 3;
	                    }
	                    break;

	                }

	                if ( alt26 == 1 ) 
	            	{
	            	    Match(' '); 
	            	}
	            	else if ( alt26 == 2 )
	            	{
	            	    Match('\t'); 
	            	}
	            	else if ( alt26 == 3 )
	            	{
	            	    int alt27 = 2;
	            	    if ( input.LA(1) == '\r' )
	            	    {
	            	        alt27 = 1;
	            	    }
	            	    if ( alt27 == 1 )
	            	    {
	            	        Match('\r'); 
	            	    }
	            	    // A lone '\r' makes this match throw, so a carriage return is accepted
	            	    // only as part of "\r\n".
	            	    Match('\n'); 
	            	}
	            	else
	            	{
	            	    if ( cnt25 >= 1 ) break;
	            	    EarlyExitException eee =
	            	        new EarlyExitException(24, input);
	            	    throw eee;
	                }
	                cnt25++;
	            }


	        }

	    channel = Hidden;

			state.type = type; 
	        state.channel = channel;
	    }

	    }
	// $ANTLR end "WS"

	override public void mTokens() // throws RecognitionException 
	{
	    // DFA25.Predict has already run every candidate rule on rewound input, and the chosen rule
	    // now runs a second time to consume the characters for real. The case numbers must follow
	    // the order of the names in DFA25.Description, because Predict numbers its alternatives by
	    // that order.
	    int alt27 = 51;
	    alt27 = dfa25.Predict(input);
	    switch (alt27) 
		{
			case 1 :
			    {
			    	mSCRIPT(); 

			    }
			    break;
			case 2 :
			    {
			    	mCREATE(); 

			    }
			    break;
			case 3 :
			    {
			    	mFOREACH(); 

			    }
			    break;
			case 4 :
			    {
			    	mIN(); 

			    }
			    break;
			case 5 :
			    {
			    	mDOT(); 

			    }
			    break;
			case 6 :
			    {
			    	mEQUALS(); 

			    }
			    break;
			case 7 :
			    {
			    	mCOLON(); 

			    }
			    break;
			case 8 :
			    {
			    	mSEMI(); 

			    }
			    break;
			case 9 :
			    {
			    	mCOMMA(); 

			    }
			    break;
			case 10 :
			    {
			    	mIF(); 

			    }
			    break;
			case 11 :
			    {
			    	mELSE(); 

			    }
			    break;
			case 12 :
			    {
			    	mLIST(); 

			    }
			    break;
			case 13 :
			    {
			    	mFOR(); 

			    }
			    break;
			case 14 :
			    {
			    	mMULT(); 

			    }
			    break;
			case 15 :
			    {
			    	mDIV(); 

			    }
			    break;
			case 16 :
			    {
			    	mPLUS(); 

			    }
			    break;
			case 17 :
			    {
			    	mMINUS(); 

			    }
			    break;
			case 18 :
			    {
			    	mNATIVECMD(); 

			    }
			    break;
			case 19 :
			    {
			    	mINT(); 

			    }
			    break;
			case 20 :
			    {
			    	mSTRING(); 

			    }
			    break;
			case 21 :
			    {
			    	mOPERATION(); 

			    }
			    break;
			case 22 :
			    {
			    	mT__50(); 

			    }
			    break;
			case 23 :
			    {
			    	mT__51(); 

			    }
			    break;
			case 24 :
			    {
			    	mT__52(); 

			    }
			    break;
			case 25 :
			    {
			    	mT__53(); 

			    }
			    break;
			case 26 :
			    {
			    	mT__54(); 

			    }
			    break;
			case 27 :
			    {
			    	mT__55(); 

			    }
			    break;
			case 28 :
			    {
			    	mT__56(); 

			    }
			    break;
			case 29 :
			    {
			    	mT__57(); 

			    }
			    break;
			case 30 :
			    {
			    	mT__58(); 

			    }
			    break;
			case 31 :
			    {
			    	mT__59(); 

			    }
			    break;
			case 32 :
			    {
			    	mT__60(); 

			    }
			    break;
			case 33 :
			    {
			    	mT__61(); 

			    }
			    break;
			case 34 :
			    {
			    	mT__62(); 

			    }
			    break;
			case 35 :
			    {
			    	mT__63(); 

			    }
			    break;
			case 36 :
			    {
			    	mT__64(); 

			    }
			    break;
			case 37 :
			    {
			    	mT__65(); 

			    }
			    break;
			case 38 :
			    {
			    	mT__66(); 

			    }
			    break;
			case 39 :
			    {
			    	mT__67(); 

			    }
			    break;
			case 40 :
			    {
			    	mT__68(); 

			    }
			    break;
			case 41 :
			    {
			    	mSCRIPT_START(); 

			    }
			    break;
			case 42 :
			    {
			    	// ENTITYIDENT reaches this case only when DFA25.Predict has not turned the
			    	// match into alternative 5.
			    	mENTITYIDENT(); 

			    }
			    break;
			case 43 :
			    {
			    	mIDENT(); 

			    }
			    break;
			case 44 :
			    {
			    	mNUM_INT(); 

			    }
			    break;
			case 45 :
			    {
			    	mNUM_FLOAT(); 

			    }
			    break;
			case 46 :
			    {
			    	mQUOTED_STRING(); 

			    }
			    break;
			case 47 :
			    {
			    	mNATIVE_BLOCK(); 

			    }
			    break;
			case 48 :
			    {
			    	mMULTI_COMMENT(); 

			    }
			    break;
			case 49 :
			    {
			    	mSINGLE_COMMENT(); 

			    }
			    break;
			case 50 :
			    {
			    	mSingleLineWS(); 

			    }
			    break;
			case 51 :
			    {
			    	mWS(); 

			    }
			    break;

		}

	}

	#region DFA
	/// <summary>
	/// Each holds this lexer as its recognizer, which DFA25.Predict casts back to read and restore
	/// the lexer state.
	/// </summary>
	protected DFA12 dfa12;
	protected DFA25 dfa25;

	private void InitializeCyclicDFAs()
	{
	    this.dfa12 = new DFA12(this);
	    this.dfa25 = new DFA25(this);
	}

    /// <summary>
    /// Packed tables that DFA.UnpackEncodedString expands below and that the DFA12 constructor
    /// hands to the DFA base fields.
    /// </summary>
    const string DFA12_eotS =
        "\x08\uFFFF";
    const string DFA12_eofS =
        "\x08\uFFFF";
    const string DFA12_minS =
        "";
    const string DFA12_maxS =
        "";
    const string DFA12_acceptS =
        "";
    const string DFA12_specialS =
        "\x08\uFFFF}>";
    static readonly string[] DFA12_transitionS = {
			"\x01\x01",
			"\x01\x02",
			"\x01\x03",
			"",
			"",
			"",
			"",
			""
    };

    /// <summary>
    /// Static readonly, so the tables are expanded once when the type is first used and shared by
    /// every DFA12 instance.
    /// </summary>
    static readonly short[] DFA12_eot = DFA.UnpackEncodedString(DFA12_eotS);
    static readonly short[] DFA12_eof = DFA.UnpackEncodedString(DFA12_eofS);
    static readonly char[] DFA12_min = DFA.UnpackEncodedStringToUnsignedChars(DFA12_minS);
    static readonly char[] DFA12_max = DFA.UnpackEncodedStringToUnsignedChars(DFA12_maxS);
    static readonly short[] DFA12_accept = DFA.UnpackEncodedString(DFA12_acceptS);
    static readonly short[] DFA12_special = DFA.UnpackEncodedString(DFA12_specialS);
    /// <summary>
    /// Array.ConvertAll unpacks each transition string separately, giving one short array per
    /// string.
    /// </summary>
    static readonly short[][] DFA12_transition = System.Array.ConvertAll(DFA12_transitionS, DFA.UnpackEncodedString);

    /// <summary>
    /// Overrides prediction for the NATIVE_BLOCK choice with a direct look-ahead test instead of
    /// stepping through the tables.
    /// </summary>
    protected class DFA12 : DFA
    {
        public DFA12(BaseRecognizer recognizer)
    	{
            this.recognizer = recognizer;
            this.decisionNumber = 12;
            this.eot = DFA12_eot;
            this.eof = DFA12_eof;
            this.min = DFA12_min;
            this.max = DFA12_max;
            this.accept = DFA12_accept;
            this.special = DFA12_special;
            this.transition = DFA12_transition;
        }

        /// <summary>
        /// Restates the two forms NATIVE_BLOCK chooses between; the Predict override here does not
        /// read it.
        /// </summary>
        override public string Description
    	{
	        get { return "310:1: NATIVE_BLOCK : ( NATIVECMD ( WS )* '{' (s= NativeChunk ) '}' | NATIVECMD ( SingleLineWS )* (r= SingleNativeStart ) (s= SingleLineNativeChunk )? NEWLINE );"; }
	    }
	    public override int Predict(IIntStream input)
	    {
	        // Offsets 1 to 3 are taken to hold "cli", so scanning starts at 4, skips spaces, tabs
	        // and line breaks, and returns 1 only when a '{' comes next. For "cli\n{" it passes
	        // the line break at 4 and finds the brace at 5. End of input casts to a character
	        // outside the set and yields 2.
	        int i = 4;
	        while (" \t\r\n".IndexOf((char)input.LA(i)) >= 0) i++;
	        return input.LA(i) == '{' ? 1 : 2;
	    }

	}

    /// <summary>
    /// Packed tables for the token decision, handed to the DFA base by the DFA25 constructor; the
    /// Predict override below chooses by trial matching instead.
    /// </summary>
    const string DFA25_eotS =
        "";
    const string DFA25_eofS =
        "\x8a\uFFFF";
    const string DFA25_minS =
        "";
    const string DFA25_maxS =
        "";
    const string DFA25_acceptS =
        "";
    const string DFA25_specialS =
        "\x8a\uFFFF}>";
    static readonly string[] DFA25_transitionS = {
			"",
			"",
			"",
			"\u0001#",
			"",
			"",
			"\u0001(",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"\u00010",
			"\u00012",
			"",
			"",
			"",
			"",
			"",
			"\u00014",
			"\u00016",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"\u0001;",
			"",
			"\u0001>",
			"\u0001?",
			"\u0001@",
			"\u0001A",
			"",
			"",
			"",
			"",
			"",
			"",
			"\u0001E",
			"\u0001F",
			"\u0001G",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"\u0001H",
			"\u0001I",
			"\u0001J",
			"\u0001K",
			"",
			"\u0001O",
			"",
			"",
			"",
			"",
			"\u0001S",
			"\u0001T",
			"\u0001U",
			"\u0001V",
			"\u0001W",
			"\u0001X",
			"\u0001Y",
			"",
			"",
			"",
			"\u0001[",
			"\u0001\\",
			"",
			"",
			"",
			"",
			"\u0001_",
			"\u0001`",
			"\u0001a",
			"\u0001b",
			"\u0001c",
			"",
			"\u0001d",
			"\u0001e",
			"",
			"",
			"\u0001f",
			"",
			"",
			"\u0001j",
			"",
			"\u0001l",
			"\u0001m",
			"\u0001n",
			"",
			"",
			"",
			"\u0001o",
			"",
			"\u0001p",
			"",
			"\u0001r",
			"\u0001s",
			"",
			"",
			"",
			"\u0001x",
			"\u0001y",
			"",
			"\u0001z",
			"",
			"",
			"\u0001}",
			"\u0001~",
			"\u0001\u007f",
			"",
			"\u0001\u0080",
			"\u0001\u0081",
			"\u0001\u0082",
			"\u0001\u0083",
			"\u0001\u0084",
			"\u0001\u0085",
			"",
			"",
			"\u0001\u0088",
			"",
			"",
			"",
			""
    };

    static readonly short[] DFA25_eot = DFA.UnpackEncodedString(DFA25_eotS);
    static readonly short[] DFA25_eof = DFA.UnpackEncodedString(DFA25_eofS);
    static readonly char[] DFA25_min = DFA.UnpackEncodedStringToUnsignedChars(DFA25_minS);
    static readonly char[] DFA25_max = DFA.UnpackEncodedStringToUnsignedChars(DFA25_maxS);
    static readonly short[] DFA25_accept = DFA.UnpackEncodedString(DFA25_acceptS);
    static readonly short[] DFA25_special = DFA.UnpackEncodedString(DFA25_specialS);
    static readonly short[][] DFA25_transition = System.Array.ConvertAll(DFA25_transitionS, DFA.UnpackEncodedString);

    /// <summary>
    /// Chooses among all token rules for mTokens by running each one, not by walking the tables.
    /// </summary>
    protected class DFA25 : DFA
    {
        public DFA25(BaseRecognizer recognizer)
    	{
            this.recognizer = recognizer;
            this.decisionNumber = 25;
            this.eot = DFA25_eot;
            this.eof = DFA25_eof;
            this.min = DFA25_min;
            this.max = DFA25_max;
            this.accept = DFA25_accept;
            this.special = DFA25_special;
            this.transition = DFA25_transition;
        }

        /// <summary>
        /// Predict parses this string into its rule list, so it acts as code, not only as a
        /// message. Each name between the first '(' and the closing " );" becomes a call to the
        /// method named "m" plus that name, numbered from 1 in order. A name added, removed or
        /// moved must be matched in mTokens' switch, and every name needs a parameterless void
        /// instance method.
        /// </summary>
        override public string Description
    	{
	        get { return "1:1: Tokens : ( SCRIPT | CREATE | FOREACH | IN | DOT | EQUALS | COLON | SEMI | COMMA | IF | ELSE | LIST | FOR | MULT | DIV | PLUS | MINUS | NATIVECMD | INT | STRING | OPERATION | T__50 | T__51 | T__52 | T__53 | T__54 | T__55 | T__56 | T__57 | T__58 | T__59 | T__60 | T__61 | T__62 | T__63 | T__64 | T__65 | T__66 | T__67 | T__68 | SCRIPT_START | ENTITYIDENT | IDENT | NUM_INT | NUM_FLOAT | QUOTED_STRING | NATIVE_BLOCK | MULTI_COMMENT | SINGLE_COMMENT | SingleLineWS | WS );"; }
	    }
	    /// <summary>
	    /// Delegates bound to the lexer, built on the first Predict call and reused afterwards by
	    /// this DFA25 instance; index alt - 1 holds alternative alt.
	    /// </summary>
	    Action[] rules;
	    /// <summary>
	    /// Static, so shared by all lexer instances. Each array, keyed by the first look-ahead
	    /// character, marks the rules that have failed at the token start for that character; an
	    /// entry only ever changes from false to true, because rules already marked are skipped.
	    /// </summary>
	    static readonly System.Collections.Generic.Dictionary<int, bool[]> failsOnFirstChar = new System.Collections.Generic.Dictionary<int, bool[]>();
	    // Longest match over the token rules, the earlier rule winning a tie; ".Name(" after "@var" is a method call (DOT).
	    public override int Predict(IIntStream input)
	    {
	        // The cast relies on InitializeCyclicDFAs passing this lexer type as the recognizer.
	        ConfigManagementTasksLexer lexer = (ConfigManagementTasksLexer)recognizer;
	        // TrimEnd strips the trailing " );" before the split on '|', so "( SCRIPT | CREATE"
	        // yields delegates to mSCRIPT and mCREATE.
	        if (rules == null)
	            rules = Array.ConvertAll(Description.Substring(Description.IndexOf('(') + 1).TrimEnd(')', ';', ' ').Split('|'), n => (Action)Delegate.CreateDelegate(typeof(Action), lexer, "m" + n.Trim()));
	        // Trials of QUOTED_STRING and NATIVE_BLOCK assign Text, and the comment rules call
	        // Skip(), which writes state.token; both values are saved here and put back after each
	        // trial so that no trial affects the token finally built.
	        string text = lexer.state.text;
	        IToken token = lexer.state.token;
	        // end holds the furthest index any trial reached and best the alternative that reached
	        // it; 0 means no rule matched.
	        int start = input.Index, end = start, best = 0;
	        bool[] fails;
	        // The lock covers the lookup and insertion in the dictionary, which every lexer
	        // instance shares.
	        lock (failsOnFirstChar)
	            if (!failsOnFirstChar.TryGetValue(input.LA(1), out fails))
	                failsOnFirstChar[input.LA(1)] = fails = new bool[rules.Length];
	        for (int alt = 1; alt <= rules.Length; alt++)
	        {
	            // Once ENTITYIDENT has failed at the start of a token beginning with 'a', it is
	            // not tried again for any later token beginning with 'a'.
	            if (fails[alt - 1])
	                continue;
	            // Mark and Rewind restore the position together with the line and column, so each
	            // trial starts from the same place and later errors report correct positions.
	            int mark = input.Mark();
	            // Only a strictly longer end replaces best. For "if", IF (alternative 10) and
	            // IDENT (alternative 43) both end two characters on, so IF stays; for "iffy",
	            // IDENT reaches four and wins. Only RecognitionException is caught, so any other
	            // exception from a rule ends Predict.
	            try { rules[alt - 1](); if (input.Index > end) { end = input.Index; best = alt; } }
	            catch (RecognitionException e) { fails[alt - 1] = e.Index == start; }
	            input.Rewind(mark);
	            lexer.state.text = text;
	            lexer.state.token = token;
	        }
	        // When no rule matched, the DFA base throws NoViableAltException, which the Lexer base
	        // passes to ReportError.
	        if (best == 0)
	            NoViableAlt(0, input);
	        // i becomes the look-ahead offset of the first character after the winning match, and
	        // j starts at the character before the token. For "@v.Call (" at the dot, ENTITYIDENT
	        // spans five characters, i starts at 6 and skips the space to the '(' at 7, and j
	        // walks back over "v" to the '@' at -2.
	        int i = end - start + 1, j = -1;
	        while (input.LA(i) == ' ' || input.LA(i) == '\t') i++;
	        while (input.LA(j) == '_' || char.IsLetterOrDigit((char)input.LA(j))) j--;
	        // Only an ENTITYIDENT that meets both conditions becomes DOT, so mTokens consumes just
	        // the dot and the name lexes next as IDENT. In "@v.a.b(" the first dot qualifies, but
	        // at ".b" the walk back stops on the earlier '.', so ".b" stays ENTITYIDENT.
	        return best == 42 && input.LA(i) == '(' && input.LA(j) == '@' ? 5 : best;
	    }

	}

	#endregion DFA

}
}
