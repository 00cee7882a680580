/*
 * Converts a tree of typed nodes into task model objects: a Task holding argument declarations and
 * a list of statements, with nested statements and expressions beneath them. Control enters at
 * task(), which calls argumentSpecs() and then statements(). A single expression can instead be
 * walked through expressionStartRuleExpression(). statements() hands each child to statement(),
 * which dispatches to assignment, loops, conditionals, operations, blocks, native blocks and
 * declarations, and these reach expression() for every value. All rules read one shared node
 * stream in order and share one follow stack whose pointer every call site raises and lowers.
 * Names come either from a node's Text or from the token-stream text covered by a matched variable
 * node.
 */
using Antlr.Runtime;
using Hashtable = System.Collections.Hashtable;
using Antlr.Runtime.Tree;
using ValteMex.ConfigManagement.Core.Tasks.AST;

namespace  ValteMex.ConfigManagement.Core.Tasks.Parser 
{
/// <summary>
/// Walks a tree node stream one rule method at a time and turns it into the task model. Each rule
/// consumes its own nodes, including the DOWN and UP markers around children. If a rule fails, it
/// reports the error, recovers, and returns whatever it had built, which may be null.
/// </summary>
public class ConfigManagementTasksWalker : TreeParser
{
    /// <summary>
    /// Each name's index equals its token type, so this order must stay in step with the constants
    /// below. For example, index 30 is "IDENT" and IDENT is 30.
    /// </summary>
    public static readonly string[] tokenNames = new string[] {
        "<invalid>", 
		"<EOR>", 
		"<DOWN>", 
		"<UP>", 
		"SCRIPT", 
		"CREATE", 
		"FOREACH", 
		"IN", 
		"DOT", 
		"EQUALS", 
		"COLON", 
		"SEMI", 
		"COMMA", 
		"IF", 
		"ELSE", 
		"LIST", 
		"FOR", 
		"MULT", 
		"DIV", 
		"PLUS", 
		"MINUS", 
		"NATIVECMD", 
		"INT", 
		"STRING", 
		"STATEMENTS", 
		"PROPERTY", 
		"NAMEDARGUMENT", 
		"FUNCTION", 
		"OPERATION", 
		"SCRIPT_START", 
		"IDENT", 
		"ENTITYIDENT", 
		"QUOTED_STRING", 
		"NUM_INT", 
		"NUM_FLOAT", 
		"NATIVE_BLOCK", 
		"WS", 
		"ID_START_LETTER", 
		"ID_LETTER", 
		"DIGIT", 
		"LiteralText", 
		"NativeChunk", 
		"SingleLineWS", 
		"SingleNativeStart", 
		"SingleLineNativeChunk", 
		"NEWLINE", 
		"NativeChip", 
		"Nativefrag", 
		"MULTI_COMMENT", 
		"SINGLE_COMMENT", 
		"'{'", 
		"'}'", 
		"'('", 
		"')'", 
		"'++'", 
		"'--'", 
		"'@'", 
		"'contains'", 
		"'startswith'", 
		"'endswith'", 
		"'containsexact'", 
		"'startswithexact'", 
		"'endswithexact'", 
		"'<='", 
		"'>='", 
		"'=='", 
		"'!='", 
		"'<'", 
		"'>'"
    };
    /// <summary>
    /// Token types must match those of the parser that built the tree. The T__ constants are the
    /// quoted literal tokens at the same index in tokenNames, for example T__54 is '++' and T__57
    /// is 'contains'.
    /// </summary>
    public const int FUNCTION = 27;
    /// <summary>
    /// The constants below are not in numeric order, and only their values matter. Each one must
    /// equal the index of its name in tokenNames. For example, T__68 is 68, and index 68 of
    /// tokenNames is '&gt;'. The decisions compare against these values, so changing one without
    /// the other sends nodes down the wrong alternative.
    /// </summary>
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
    /// EOF is -1, which lies outside tokenNames and so has no name entry. No decision in this
    /// walker lists it, so running out of nodes where a rule needs one makes that rule report a
    /// no-viable-alternative or mismatch error.
    /// </summary>
    public const int EOF = -1;
    public const int IF = 13;
    public const int T__55 = 55;
    public const int T__56 = 56;
    /// <summary>
    /// T__57 through T__68 form one block of twelve operator tokens. The expression-start checks
    /// test the whole block with a single range, so it covers both the text-matching operators and
    /// the comparisons. A new operator placed outside this block would not be seen as an expression
    /// start.
    /// </summary>
    public const int T__57 = 57;
    public const int SingleLineWS = 42;
    public const int T__58 = 58;
    public const int CREATE = 5;
    public const int T__51 = 51;
    public const int T__52 = 52;
    public const int IN = 7;
    public const int T__53 = 53;
    /// <summary>
    /// T__54 and T__55 are adjacent. This lets the statement-start checks cover '++' and '--' with
    /// the single range T__54..T__55.
    /// </summary>
    public const int T__54 = 54;
    public const int COMMA = 12;
    public const int T__59 = 59;
    /// <summary>
    /// IDENT is 30. The range checks never include it inside a span, so the decisions always test
    /// it on its own.
    /// </summary>
    public const int IDENT = 30;
    public const int Nativefrag = 47;
    /// <summary>
    /// QUOTED_STRING, NUM_INT and NUM_FLOAT are consecutive, 32 to 34. The expression-start checks
    /// test all three literal kinds with one range, QUOTED_STRING..NUM_FLOAT.
    /// </summary>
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
    /// <summary>
    /// INT, STRING and STATEMENTS are consecutive, 22 to 24. The statement-start checks use the
    /// range INT..STATEMENTS to accept a declaration type or a nested block. Renumbering these
    /// would quietly change which nodes count as statement starts.
    /// </summary>
    public const int INT = 22;
    public const int MINUS = 20;
    /// <summary>
    /// MULT, DIV, PLUS and MINUS run from 17 to 20. The expression-start checks test them as the
    /// single range MULT..MINUS, so the four arithmetic roots must stay contiguous.
    /// </summary>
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
        /// Uses a fresh shared recognizer state, so error and follow bookkeeping starts empty.
        /// </summary>
        public ConfigManagementTasksWalker(ITreeNodeStream input)
    		: this(input, new RecognizerSharedState()) {
        }

    /// <summary>
    /// The base constructor stores both the node stream and the shared state. Every rule below
    /// reads input, and reads or changes state._fsp, through these two objects. Passing an existing
    /// state lets this walker share error bookkeeping and the follow stack with another recognizer.
    /// </summary>
    public ConfigManagementTasksWalker(ITreeNodeStream input, RecognizerSharedState state)
    		: base(input, state) {
        // Has no DFAs to set up; every decision in this walker uses fixed lookahead.
        InitializeCyclicDFAs();

    }
    

    /// <summary>
    /// The base recognizer uses this array when it writes error messages, to show a token type as a
    /// name. If the array and the constants drift apart, reports name the wrong tokens even though
    /// matching still works.
    /// </summary>
    override public string[] TokenNames {
		get { return ConfigManagementTasksWalker.tokenNames; }
    }

    /// <summary>
    /// This returns a fixed path string, and no rule in this class reads it.
    /// </summary>
    override public string GrammarFileName {
		get { return "C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g"; }
    }


    /// <summary>
    /// Carries only the Start node inherited from the tree scope. variable() sets Start before it
    /// matches. Callers turn that node back into source text by asking the adaptor for its token
    /// start and stop indexes and reading that range from the token stream.
    /// </summary>
    public class variable_return : TreeRuleReturnScope<object>
    {
    };

    /// <summary>
    /// Adds ret to the inherited Start node, so one call gives both the built VariableExpression
    /// and the node it came from. assignment() uses ret as the operand of '++' or '--', and uses
    /// Start again to build the target name.
    /// </summary>
    public class variableExpression_return : TreeRuleReturnScope<object>
    {
        /// <summary>
        /// This is set after variable() returns. variable() catches its own recognition errors, so
        /// ret is built even when the IDENT match failed, using whatever node sat at Start.
        /// </summary>
        public ValteMex.ConfigManagement.Core.Tasks.AST.VariableExpression ret;
    };

    // $ANTLR start "task"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:28:1: task returns [ValteMex.ConfigManagement.Core.Tasks.AST.Task i] : argumentSpecs statements ;
    public ValteMex.ConfigManagement.Core.Tasks.AST.Task task() // throws RecognitionException [1]
    {   
        // Stays null if matching fails before the task is built.
        ValteMex.ConfigManagement.Core.Tasks.AST.Task i = null;

        // argumentSpecs() creates its list as the first step inside its try, so m holds a list
        // here, which may be empty.
        System.Collections.Generic.List<ValteMex.ConfigManagement.Core.Tasks.AST.ArgumentSpec> m = default(System.Collections.Generic.List<ValteMex.ConfigManagement.Core.Tasks.AST.ArgumentSpec>);

        // statements() also creates its list before matching, so n holds a list, possibly empty,
        // even when the STATEMENTS match fails.
        System.Collections.Generic.List<ValteMex.ConfigManagement.Core.Tasks.AST.Statement> n = default(System.Collections.Generic.List<ValteMex.ConfigManagement.Core.Tasks.AST.Statement>);


        // Exceptions other than RecognitionException are not caught here or in any rule. An
        // example is the FormatException or OverflowException from int.Parse in
        // literalExpression(). Such exceptions reach whoever called task(), and no partial Task is
        // returned.
        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:29:2: ( argumentSpecs statements )
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:29:4: argumentSpecs statements
            {
            	// Every PushFollow is paired with a decrement after the call. This keeps the
            	// follow stack balanced so error recovery sees the right context; a missing
            	// decrement would skew recovery in every rule that follows.
            	PushFollow(FOLLOW_argumentSpecs_in_task55);
            	// argumentSpecs() consumes the optional SCRIPT subtree. When the tree has no
            	// SCRIPT node, it consumes nothing, and statements() sees the STATEMENTS node
            	// first.
            	m = argumentSpecs();
            	state._fsp--;

            	PushFollow(FOLLOW_statements_in_task57);
            	// No lookahead check comes before this call. A tree with no STATEMENTS node makes
            	// the match inside statements() fail; that rule reports and recovers itself, so
            	// task() still builds a Task.
            	n = statements();
            	state._fsp--;

            	// Argument specs come before statements because the tree has the SCRIPT node ahead
            	// of STATEMENTS.
            	i = new ValteMex.ConfigManagement.Core.Tasks.AST.Task();
            	// ArgumentSpecs can hold null entries. A failed argumentSpec() returns null, and
            	// argumentSpecs() adds each result without checking it.
            	i.ArgumentSpecs = m;
            	// Statements can likewise contain null entries, one for each child that
            	// statement() failed to walk. They stay in the same position the child had in the
            	// tree.
            	i.Statements = n;


            }

        }
        catch (RecognitionException re) 
    	{
            // The error is reported and the input is resynchronised, not rethrown, so the caller
            // gets null for the task instead of an exception.
            ReportError(re);
            // Recover consumes nodes until it reaches one that may follow some rule on the follow
            // stack. After that, the walk continues in the callers from wherever the stream
            // stopped, so later siblings may be skipped.
            Recover(input,re);
        }
        finally 
    	{
        }
        return i;
    }
    // $ANTLR end "task"



    // $ANTLR start "argumentSpecs"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:34:1: argumentSpecs returns [System.Collections.Generic.List<ValteMex.ConfigManagement.Core.Tasks.AST.ArgumentSpec> i] : ( SCRIPT ( argumentSpec )* )? ;
    public System.Collections.Generic.List<ValteMex.ConfigManagement.Core.Tasks.AST.ArgumentSpec> argumentSpecs() // throws RecognitionException [1]
    {   
        // Assigned at the start of the try, so an error later in the method still returns whatever
        // part of the list was filled.
        System.Collections.Generic.List<ValteMex.ConfigManagement.Core.Tasks.AST.ArgumentSpec> i = null;

        // Holds each spec in turn. It is null when argumentSpec() failed, and that null is still
        // added to the list.
        ValteMex.ConfigManagement.Core.Tasks.AST.ArgumentSpec m = default(ValteMex.ConfigManagement.Core.Tasks.AST.ArgumentSpec);


        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:35:2: ( ( SCRIPT ( argumentSpec )* )? )
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:35:4: ( SCRIPT ( argumentSpec )* )?
            {
            	// The list is created before matching, so a SCRIPT node with no children gives an
            	// empty list rather than null.
            	i = new System.Collections.Generic.List<ValteMex.ConfigManagement.Core.Tasks.AST.ArgumentSpec>();

            	// The SCRIPT node is optional: a tree without it walks to an empty list.
            	if ( input.LA(1) == SCRIPT ) 
            	{
            	Match(input,SCRIPT,FOLLOW_SCRIPT_in_argumentSpecs80); 
            	// A DOWN marker appears only when SCRIPT has children. Without this check, a bare
            	// SCRIPT node would fail on a missing DOWN.
            	if ( input.LA(1) == TokenTypes.Down ) 
            	{
            	    // Entering SCRIPT's children. Each child is expected to begin with INT, STRING
            	    // or IDENT, and the UP marker closes the subtree.
            	    Match(input, TokenTypes.Down, null); 
            	    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:36:3: ( argumentSpec )*
            	    do 
            	    {
            	        // alt1 starts at 2, the exit choice. It switches to 1 only when the next
            	        // node can start a typename, so the loop never runs with an unexpected
            	        // first node.
            	        int alt1 = 2;
            	        int LA1_0 = input.LA(1);

            	        // The range INT..STRING covers types 22 and 23. Together with IDENT, these
            	        // are exactly the tokens that can begin a typename.
            	        if ( ((LA1_0 >= INT && LA1_0 <= STRING) || LA1_0 == IDENT) )
            	        {
            	            alt1 = 1;
            	        }


            	        // Case 1 walks one spec and loops again. The default case leaves the loop,
            	        // after which the closing UP must match.
            	        switch (alt1) 
            		    {
            			case 1 :
            			    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:37:4: m= argumentSpec
            			    {
            			    	PushFollow(FOLLOW_argumentSpec_in_argumentSpecs83);
            			    	// argumentSpec() picks its form with up to three nodes of
            			    	// lookahead before consuming. A malformed child is reported there,
            			    	// and its recovery may consume nodes that belong to the rest of
            			    	// this subtree.
            			    	m = argumentSpec();
            			    	state._fsp--;


            			    	// Specs are added in tree order, so a declaration's position in
            			    	// the list matches its position in the script. Null results from
            			    	// failed children are added too.
            			    	i.Add(m); 

            			    }
            			    break;

            			default:
            			    // A goto is needed because a break here would leave only the switch,
            			    // not the enclosing do-while.
            			    goto loop1;
            	        }
            	    } while (true);

            	    // If a child under SCRIPT cannot start a typename, the loop ends early and
            	    // this UP match reports a mismatch. The list built so far is still returned.
            	    loop1:
            		Match(input, TokenTypes.Up, null); 

            	}
            	}


            }

        }
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input,re);
        }
        finally 
    	{
        }
        // The caller gets the list even after an error, so a clean walk and a recovered one cannot
        // be told apart from the result alone.
        return i;
    }
    // $ANTLR end "argumentSpecs"



    // $ANTLR start "argumentSpec"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:42:1: argumentSpec returns [ValteMex.ConfigManagement.Core.Tasks.AST.ArgumentSpec i] : ( typename variable -> | typename LIST variable -> );
    public ValteMex.ConfigManagement.Core.Tasks.AST.ArgumentSpec argumentSpec() // throws RecognitionException [1]
    {   
        // This stays null until one of the two forms builds the spec. A failed decision throws
        // before either form runs, so null is returned.
        ValteMex.ConfigManagement.Core.Tasks.AST.ArgumentSpec i = null;

        // m and p are the variable scopes for the plain form and the list form. Only one of them
        // is used per call.
        ConfigManagementTasksWalker.variable_return m = default(ConfigManagementTasksWalker.variable_return);

        // n holds the plain typename, and @as holds the list form's typename before "[]" is
        // appended.
        string n = default(string);

        ConfigManagementTasksWalker.variable_return p = default(ConfigManagementTasksWalker.variable_return);

        string @as = default(string);


        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:43:2: ( typename variable -> | typename LIST variable -> )
            int alt2 = 2;
            // Picks the plain or list form before consuming anything. An IDENT type must be
            // followed by ENTITYIDENT, since that is how typename spells an entity type, and the
            // token after that decides: IDENT means plain, LIST means list. For INT and STRING the
            // second token decides.
            switch ( input.LA(1) ) 
            {
            // For IDENT, LA(2) and LA(3) are read without consuming anything. This lets the rule
            // choose a form before typename() consumes the IDENT ENTITYIDENT pair.
            case IDENT:
            	{
                int LA2_1 = input.LA(2);

                if ( (LA2_1 == ENTITYIDENT) )
                {
                    int LA2_3 = input.LA(3);

                    // With IDENT at LA(3), the children are IDENT, ENTITYIDENT, IDENT: an entity
                    // type and then the argument's name, in the plain form.
                    if ( (LA2_3 == IDENT) )
                    {
                        alt2 = 1;
                    }
                    else if ( (LA2_3 == LIST) )
                    {
                        // LIST after the entity type marks a list argument. The variable's IDENT
                        // comes after the LIST node.
                        alt2 = 2;
                    }
                    else 
                    {
                        // An entity typename followed by anything other than a variable or LIST is
                        // rejected here.
                        NoViableAltException nvae_d2s3 =
                            new NoViableAltException("", 2, 4, input);

                        throw nvae_d2s3;
                    }
                }
                else 
                {
                    // An IDENT that is not followed by ENTITYIDENT cannot start a typename,
                    // because typename() accepts IDENT only when ENTITYIDENT follows it.
                    NoViableAltException nvae_d2s1 =
                        new NoViableAltException("", 2, 1, input);

                    throw nvae_d2s1;
                }
                }
                break;
            case INT:
            	{
                int LA2_2 = input.LA(2);

                // For example, INT LIST IDENT chooses the list form here, while INT IDENT chooses
                // the plain form. Anything else after INT is rejected.
                if ( (LA2_2 == LIST) )
                {
                    alt2 = 2;
                }
                else if ( (LA2_2 == IDENT) )
                {
                    alt2 = 1;
                }
                else 
                {
                    NoViableAltException nvae_d2s2 =
                        new NoViableAltException("", 2, 2, input);

                    throw nvae_d2s2;
                }
                }
                break;
            case STRING:
            	{
                int LA2_3 = input.LA(2);

                if ( (LA2_3 == LIST) )
                {
                    alt2 = 2;
                }
                else if ( (LA2_3 == IDENT) )
                {
                    alt2 = 1;
                }
                else 
                {
                    // The numbers passed to NoViableAltException, decision 2 and state 3 here,
                    // only label the point of failure in error reports. They play no part in
                    // matching.
                    NoViableAltException nvae_d2s3 =
                        new NoViableAltException("", 2, 3, input);

                    throw nvae_d2s3;
                }
                }
                break;
            	default:
            	    // Any first node other than IDENT, INT or STRING fails before anything is
            	    // consumed. The catch below then recovers from that position.
            	    NoViableAltException nvae_d2s0 =
            	        new NoViableAltException("", 2, 0, input);

            	    throw nvae_d2s0;
            }

            switch (alt2) 
            {
                case 1 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:43:4: typename variable
                    {
                    	PushFollow(FOLLOW_typename_in_argumentSpec105);
                    	// typename() consumes IDENT ENTITYIDENT, INT or STRING. The lookahead
                    	// above has already checked that the shape fits.
                    	n = typename();
                    	state._fsp--;

                    	PushFollow(FOLLOW_variable_in_argumentSpec107);
                    	// variable() consumes the single IDENT that names the argument and records
                    	// it as Start.
                    	m = variable();
                    	state._fsp--;

                    	// The argument name is the source text spanned by the variable's start
                    	// node. Since variable matches one IDENT, this is just that identifier's
                    	// text.
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.ArgumentSpec(){ArgumentName = (m != null ? input.TokenStream.ToString(
                    	  input.TreeAdaptor.GetTokenStartIndex(m.Start),
                    	  input.TreeAdaptor.GetTokenStopIndex(m.Start)) : null), TypeName = n};

                    }
                    break;
                case 2 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:45:4: typename LIST variable
                    {
                    	PushFollow(FOLLOW_typename_in_argumentSpec118);
                    	// @as receives the bare type text. The list marker is added below, not
                    	// read from the LIST node.
                    	@as = typename();
                    	state._fsp--;

                    	// LIST is consumed, but its text is not used. Only its presence matters,
                    	// and the lookahead has already seen it.
                    	Match(input,LIST,FOLLOW_LIST_in_argumentSpec120); 
                    	PushFollow(FOLLOW_variable_in_argumentSpec122);
                    	p = variable();
                    	state._fsp--;

                    	// List arguments get "[]" appended to the type name. For example, a
                    	// typename whose text is "string" becomes "string[]".
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.ArgumentSpec(){ArgumentName = (p != null ? input.TokenStream.ToString(
                    	  input.TreeAdaptor.GetTokenStartIndex(p.Start),
                    	  input.TreeAdaptor.GetTokenStopIndex(p.Start)) : null), TypeName = @as + "[]"};

                    }
                    break;

            }
        }
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input,re);
        }
        finally 
    	{
        }
        // Null when the lookahead rejected the shape. argumentSpecs() and argumentStatement() both
        // pass that null on.
        return i;
    }
    // $ANTLR end "argumentSpec"



    // $ANTLR start "argumentStatement"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:49:1: argumentStatement returns [ValteMex.ConfigManagement.Core.Tasks.AST.ArgumentStatement i] : argumentSpec ;
    public ValteMex.ConfigManagement.Core.Tasks.AST.ArgumentStatement argumentStatement() // throws RecognitionException [1]
    {   
        ValteMex.ConfigManagement.Core.Tasks.AST.ArgumentStatement i = null;

        ValteMex.ConfigManagement.Core.Tasks.AST.ArgumentSpec m = default(ValteMex.ConfigManagement.Core.Tasks.AST.ArgumentSpec);


        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:50:2: ( argumentSpec )
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:50:4: argumentSpec
            {
            	PushFollow(FOLLOW_argumentSpec_in_argumentStatement144);
            	// argumentSpec() returns null on error, and the ArgumentStatement below is still
            	// created around that null.
            	m = argumentSpec();
            	state._fsp--;

            	// The argument spec is wrapped as a statement, so a declaration without a value
            	// can appear among ordinary statements.
            	i = new ValteMex.ConfigManagement.Core.Tasks.AST.ArgumentStatement(m);

            }

        }
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input,re);
        }
        finally 
    	{
        }
        return i;
    }
    // $ANTLR end "argumentStatement"



    // $ANTLR start "typename"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:53:1: typename returns [string i] : ( IDENT ENTITYIDENT | INT | STRING );
    public string typename() // throws RecognitionException [1]
    {   
        // Null when the first node is not IDENT, INT or STRING. Callers store this value as it is.
        // In the list form, null + "[]" is the string "[]", so a failed typename there gives a
        // type name of just "[]".
        string i = null;

        // m and n are the matched nodes. Only the IDENT form uses n, for the ENTITYIDENT part.
        CommonTree m = null;
        CommonTree n = null;

        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:54:2: ( IDENT ENTITYIDENT | INT | STRING )
            int alt3 = 3;
            // The first token alone decides the form, because only the IDENT form is followed by a
            // second token.
            switch ( input.LA(1) ) 
            {
            case IDENT:
            	{
                alt3 = 1;
                }
                break;
            case INT:
            	{
                alt3 = 2;
                }
                break;
            case STRING:
            	{
                alt3 = 3;
                }
                break;
            	default:
            	    NoViableAltException nvae_d3s0 =
            	        new NoViableAltException("", 3, 0, input);

            	    throw nvae_d3s0;
            }

            switch (alt3) 
            {
                case 1 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:54:4: IDENT ENTITYIDENT
                    {
                    	// Match returns the consumed node, which is cast to CommonTree so that its
                    	// Text can be read.
                    	m = (CommonTree)Match(input,IDENT,FOLLOW_IDENT_in_typename165); 
                    	n = (CommonTree)Match(input,ENTITYIDENT,FOLLOW_ENTITYIDENT_in_typename169); 
                    	// The entity typename is the IDENT text followed directly by the
                    	// ENTITYIDENT text, with no separator. For example, "Device" followed by
                    	// ".Port" gives "Device.Port".
                    	i = (m != null ? m.Text : null) + (n != null ? n.Text : null);

                    }
                    break;
                case 2 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:55:4: INT
                    {
                    	// The INT node's own text becomes the type name, in whatever spelling the
                    	// token carries.
                    	m = (CommonTree)Match(input,INT,FOLLOW_INT_in_typename181); 
                    	i = (m != null ? m.Text : null);

                    }
                    break;
                case 3 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:56:4: STRING
                    {
                    	m = (CommonTree)Match(input,STRING,FOLLOW_STRING_in_typename190); 
                    	// As with INT, the STRING node's text is the type name.
                    	i = (m != null ? m.Text : null);

                    }
                    break;

            }
        }
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input,re);
        }
        finally 
    	{
        }
        return i;
    }
    // $ANTLR end "typename"



    // $ANTLR start "statements"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:60:1: statements returns [System.Collections.Generic.List<ValteMex.ConfigManagement.Core.Tasks.AST.Statement> i] : ^( STATEMENTS ( statement )* ) ;
    public System.Collections.Generic.List<ValteMex.ConfigManagement.Core.Tasks.AST.Statement> statements() // throws RecognitionException [1]
    {   
        System.Collections.Generic.List<ValteMex.ConfigManagement.Core.Tasks.AST.Statement> i = null;

        ValteMex.ConfigManagement.Core.Tasks.AST.Statement m = default(ValteMex.ConfigManagement.Core.Tasks.AST.Statement);


        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:61:2: ( ^( STATEMENTS ( statement )* ) )
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:61:4: ^( STATEMENTS ( statement )* )
            {
            	// Created up front so an empty STATEMENTS node yields an empty list, not null.
            	i = new System.Collections.Generic.List<ValteMex.ConfigManagement.Core.Tasks.AST.Statement>();

            	// STATEMENTS must be the next node. When this is reached from block(), statement()
            	// has already seen it by lookahead; from task(), nothing has checked it first.
            	Match(input,STATEMENTS,FOLLOW_STATEMENTS_in_statements213); 

            	// The DOWN marker exists only when STATEMENTS has children.
            	if ( input.LA(1) == TokenTypes.Down )
            	{
            	    // The children are the statements in source order.
            	    Match(input, TokenTypes.Down, null); 
            	    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:62:3: ( statement )*
            	    do 
            	    {
            	        int alt4 = 2;
            	        int LA4_0 = input.LA(1);

            	        // This set of tokens that can start a statement must match the cases in
            	        // statement(). The range INT..STATEMENTS covers INT, STRING and
            	        // STATEMENTS, and T__54..T__55 are '++' and '--'. A token left out here
            	        // ends the loop early, and the UP match below then fails.
            	        if ( (LA4_0 == FOREACH || LA4_0 == EQUALS || LA4_0 == IF || LA4_0 == FOR || (LA4_0 >= INT && LA4_0 <= STATEMENTS) || LA4_0 == OPERATION || LA4_0 == IDENT || LA4_0 == NATIVE_BLOCK || (LA4_0 >= T__54 && LA4_0 <= T__55)) )
            	        {
            	            alt4 = 1;
            	        }


            	        switch (alt4) 
            		    {
            			case 1 :
            			    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:63:4: m= statement
            			    {
            			    	PushFollow(FOLLOW_statement_in_statements216);
            			    	// statement() picks one of eight forms from the first node and
            			    	// handles its own errors, returning null on failure.
            			    	m = statement();
            			    	state._fsp--;


            			    	// The list follows the order of the children. A null from a failed
            			    	// statement is kept in its place.
            			    	i.Add(m); 

            			    }
            			    break;

            			default:
            			    // This leaves the loop with a goto for the same reason as in
            			    // argumentSpecs(): a break would leave only the switch.
            			    goto loop4;
            	        }
            	    } while (true);

            	    loop4:
            		Match(input, TokenTypes.Up, null); 

            	}


            }

        }
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input,re);
        }
        finally 
    	{
        }
        return i;
    }
    // $ANTLR end "statements"



    // $ANTLR start "statement"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:68:1: statement returns [ValteMex.ConfigManagement.Core.Tasks.AST.Statement i] : ( loop | assignment | operation | block | native | conditional | forLoop | argumentStatement );
    public ValteMex.ConfigManagement.Core.Tasks.AST.Statement statement() // throws RecognitionException [1]
    {   
        // Holds whichever sub-result was chosen, typed as the common Statement base.
        ValteMex.ConfigManagement.Core.Tasks.AST.Statement i = null;

        // There is one local per form. Each is assigned at most once and then copied into i.
        ValteMex.ConfigManagement.Core.Tasks.AST.LoopStatement m = default(ValteMex.ConfigManagement.Core.Tasks.AST.LoopStatement);

        ValteMex.ConfigManagement.Core.Tasks.AST.AssignmentStatement n = default(ValteMex.ConfigManagement.Core.Tasks.AST.AssignmentStatement);

        ValteMex.ConfigManagement.Core.Tasks.AST.OperationStatement p = default(ValteMex.ConfigManagement.Core.Tasks.AST.OperationStatement);

        ValteMex.ConfigManagement.Core.Tasks.AST.BlockStatement @as = default(ValteMex.ConfigManagement.Core.Tasks.AST.BlockStatement);

        ValteMex.ConfigManagement.Core.Tasks.AST.NativeStatement av = default(ValteMex.ConfigManagement.Core.Tasks.AST.NativeStatement);

        ValteMex.ConfigManagement.Core.Tasks.AST.ConditionalStatement aw = default(ValteMex.ConfigManagement.Core.Tasks.AST.ConditionalStatement);

        ValteMex.ConfigManagement.Core.Tasks.AST.ForLoopStatement ax = default(ValteMex.ConfigManagement.Core.Tasks.AST.ForLoopStatement);

        ValteMex.ConfigManagement.Core.Tasks.AST.ArgumentStatement ay = default(ValteMex.ConfigManagement.Core.Tasks.AST.ArgumentStatement);


        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:69:2: ( loop | assignment | operation | block | native | conditional | forLoop | argumentStatement )
            int alt5 = 8;
            // STATEMENTS leads to a nested block. INT, STRING and IDENT lead to a bare
            // declaration, because an assignment always starts with EQUALS or '++' or '--'.
            switch ( input.LA(1) ) 
            {
            case FOREACH:
            	{
                alt5 = 1;
                }
                break;
            // A bare '++' or '--' statement is handled as an assignment.
            case EQUALS:
            case T__54:
            case T__55:
            	{
                alt5 = 2;
                }
                break;
            // OPERATION roots a call of a named operation on a variable, walked by operation().
            case OPERATION:
            	{
                alt5 = 3;
                }
                break;
            case STATEMENTS:
            	{
                alt5 = 4;
                }
                break;
            // NATIVE_BLOCK is a leaf. native() matches it without DOWN or UP markers.
            case NATIVE_BLOCK:
            	{
                alt5 = 5;
                }
                break;
            // IF covers both the if form and the if-else form. conditional() checks for the
            // optional else child itself.
            case IF:
            	{
                alt5 = 6;
                }
                break;
            // FOR is the counted loop with four children, walked separately from FOREACH.
            case FOR:
            	{
                alt5 = 7;
                }
                break;
            case INT:
            case STRING:
            case IDENT:
            	{
                alt5 = 8;
                }
                break;
            	default:
            	    // Any other node fails without consuming. This includes UP, where loop() or
            	    // forLoop() require a body statement.
            	    NoViableAltException nvae_d5s0 =
            	        new NoViableAltException("", 5, 0, input);

            	    throw nvae_d5s0;
            }

            switch (alt5) 
            {
                case 1 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:69:4: loop
                    {
                    	PushFollow(FOLLOW_loop_in_statement236);
                    	m = loop();
                    	state._fsp--;

                    	i = m;

                    }
                    break;
                case 2 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:70:4: assignment
                    {
                    	PushFollow(FOLLOW_assignment_in_statement245);
                    	n = assignment();
                    	state._fsp--;

                    	i = n;

                    }
                    break;
                case 3 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:71:4: operation
                    {
                    	PushFollow(FOLLOW_operation_in_statement252);
                    	p = operation();
                    	state._fsp--;

                    	i = p;

                    }
                    break;
                case 4 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:72:4: block
                    {
                    	PushFollow(FOLLOW_block_in_statement259);
                    	// block() reuses statements(), so a nested STATEMENTS node is matched
                    	// exactly like the top-level one and gives an empty list when it has no
                    	// children.
                    	@as = block();
                    	state._fsp--;

                    	i = @as;

                    }
                    break;
                case 5 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:73:4: native
                    {
                    	PushFollow(FOLLOW_native_in_statement268);
                    	av = native();
                    	state._fsp--;

                    	i = av;

                    }
                    break;
                case 6 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:74:4: conditional
                    {
                    	PushFollow(FOLLOW_conditional_in_statement276);
                    	aw = conditional();
                    	state._fsp--;

                    	i = aw;

                    }
                    break;
                case 7 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:75:4: forLoop
                    {
                    	PushFollow(FOLLOW_forLoop_in_statement283);
                    	ax = forLoop();
                    	state._fsp--;

                    	i = ax;

                    }
                    break;
                case 8 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:78:4: argumentStatement
                    {
                    	PushFollow(FOLLOW_argumentStatement_in_statement290);
                    	// argumentStatement() runs the argumentSpec lookahead again. A statement
                    	// that starts with IDENT must therefore continue with ENTITYIDENT; a bare
                    	// IDENT statement is rejected there.
                    	ay = argumentStatement();
                    	state._fsp--;

                    	i = ay;

                    }
                    break;

            }
        }
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input,re);
        }
        finally 
    	{
        }
        // Null if no form matched or if the chosen rule failed. statements() adds that null to its
        // list.
        return i;
    }
    // $ANTLR end "statement"



    // $ANTLR start "assignment"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:82:1: assignment returns [ValteMex.ConfigManagement.Core.Tasks.AST.AssignmentStatement i] : ( ^( EQUALS variable expression ) | ^( EQUALS argumentStatement expression ) | ^( EQUALS propertyExpression expression ) | ^( '++' variableExpression ) | ^( '--' variableExpression ) );
    public ValteMex.ConfigManagement.Core.Tasks.AST.AssignmentStatement assignment() // throws RecognitionException [1]
    {   
        ValteMex.ConfigManagement.Core.Tasks.AST.AssignmentStatement i = null;

        // Each alternative has its own locals: m and n for variable targets, p and @as for
        // declarations, av and aw for property targets, and ax and ay for increment and decrement.
        ConfigManagementTasksWalker.variable_return m = default(ConfigManagementTasksWalker.variable_return);

        ValteMex.ConfigManagement.Core.Tasks.AST.Expression n = default(ValteMex.ConfigManagement.Core.Tasks.AST.Expression);

        ValteMex.ConfigManagement.Core.Tasks.AST.ArgumentStatement p = default(ValteMex.ConfigManagement.Core.Tasks.AST.ArgumentStatement);

        ValteMex.ConfigManagement.Core.Tasks.AST.Expression @as = default(ValteMex.ConfigManagement.Core.Tasks.AST.Expression);

        ValteMex.ConfigManagement.Core.Tasks.AST.PropertyExpression av = default(ValteMex.ConfigManagement.Core.Tasks.AST.PropertyExpression);

        ValteMex.ConfigManagement.Core.Tasks.AST.Expression aw = default(ValteMex.ConfigManagement.Core.Tasks.AST.Expression);

        ConfigManagementTasksWalker.variableExpression_return ax = default(ConfigManagementTasksWalker.variableExpression_return);

        ConfigManagementTasksWalker.variableExpression_return ay = default(ConfigManagementTasksWalker.variableExpression_return);


        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:83:2: ( ^( EQUALS variable expression ) | ^( EQUALS argumentStatement expression ) | ^( EQUALS propertyExpression expression ) | ^( '++' variableExpression ) | ^( '--' variableExpression ) )
            int alt6 = 5;
            // This switch reads up to four nodes ahead: the root, DOWN, the first child, and the
            // node after an IDENT first child. None of them is consumed until the chosen form
            // runs.
            switch ( input.LA(1) ) 
            {
            case EQUALS:
            	{
                // The assignment target is chosen from the first child. PROPERTY means a property
                // target. An IDENT followed by ENTITYIDENT is a typed declaration with an entity
                // type. An IDENT followed by an expression start is a plain variable. INT or
                // STRING begins a typed declaration.
                int LA6_1 = input.LA(2);

                // A childless EQUALS has no viable form here, so the DOWN marker must come right
                // after the root.
                if ( (LA6_1 == TokenTypes.Down) )
                {
                    switch ( input.LA(3) ) 
                    {
                    // PROPERTY as the first child means the left side is a property of an object,
                    // walked by propertyExpression().
                    case PROPERTY:
                    	{
                        alt6 = 3;
                        }
                        break;
                    case IDENT:
                    	{
                        int LA6_3 = input.LA(4);

                        // Only ENTITYIDENT after IDENT signals a declared entity type. Anything in
                        // the expression-start set means IDENT was the variable and the next node
                        // is the value.
                        if ( (LA6_3 == ENTITYIDENT) )
                        {
                            alt6 = 2;
                        }
                        else if ( (LA6_3 == CREATE || (LA6_3 >= MULT && LA6_3 <= MINUS) || LA6_3 == PROPERTY || LA6_3 == FUNCTION || LA6_3 == IDENT || (LA6_3 >= QUOTED_STRING && LA6_3 <= NUM_FLOAT) || (LA6_3 >= T__57 && LA6_3 <= T__68)) )
                        {
                            // For example, in a tree EQUALS(IDENT, NUM_INT) the node after IDENT
                            // is NUM_INT, so this branch treats IDENT as the variable being set.
                            alt6 = 1;
                        }
                        else 
                        {
                            // For example, IDENT followed directly by LIST is rejected at this
                            // point, before anything is consumed.
                            NoViableAltException nvae_d6s3 =
                                new NoViableAltException("", 6, 6, input);

                            throw nvae_d6s3;
                        }
                        }
                        break;
                    // INT or STRING as the first child can only start a declaration. No further
                    // lookahead is needed, because argumentSpec() later chooses between the plain
                    // and list forms.
                    case INT:
                    case STRING:
                    	{
                        alt6 = 2;
                        }
                        break;
                    	default:
                    	    NoViableAltException nvae_d6s4 =
                    	        new NoViableAltException("", 6, 4, input);

                    	    throw nvae_d6s4;
                    }

                }
                else 
                {
                    // An EQUALS with no DOWN marker is rejected before anything is consumed.
                    NoViableAltException nvae_d6s1 =
                        new NoViableAltException("", 6, 1, input);

                    throw nvae_d6s1;
                }
                }
                break;
            // '++' and '--' each root a subtree with one variable child.
            case T__54:
            	{
                alt6 = 4;
                }
                break;
            case T__55:
            	{
                alt6 = 5;
                }
                break;
            	default:
            	    NoViableAltException nvae_d6s0 =
            	        new NoViableAltException("", 6, 0, input);

            	    throw nvae_d6s0;
            }

            switch (alt6) 
            {
                case 1 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:83:4: ^( EQUALS variable expression )
                    {
                    	// All three EQUALS forms consume the root, DOWN, the target, the value and
                    	// UP in that order. The lookahead above only chose which rule walks the
                    	// target.
                    	Match(input,EQUALS,FOLLOW_EQUALS_in_assignment310); 

                    	Match(input, TokenTypes.Down, null); 
                    	PushFollow(FOLLOW_variable_in_assignment312);
                    	m = variable();
                    	state._fsp--;

                    	PushFollow(FOLLOW_expression_in_assignment314);
                    	// The value can be any expression. expression() recurses for nested
                    	// operators, so a deep tree means deep recursion here.
                    	n = expression();
                    	state._fsp--;


                    	// UP must follow the value, so an extra child under EQUALS makes this
                    	// match fail.
                    	Match(input, TokenTypes.Up, null);
                    	// The target is built as a new VariableExpression from the variable's
                    	// source text, read through the token range of its Start node, not from
                    	// the node's Text.
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.AssignmentStatement(new ValteMex.ConfigManagement.Core.Tasks.AST.VariableExpression((m != null ? input.TokenStream.ToString(
                    	  input.TreeAdaptor.GetTokenStartIndex(m.Start),
                    	  input.TreeAdaptor.GetTokenStopIndex(m.Start)) : null)), n);

                    }
                    break;
                case 2 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:85:4: ^( EQUALS argumentStatement expression )
                    {
                    	Match(input,EQUALS,FOLLOW_EQUALS_in_assignment324); 

                    	Match(input, TokenTypes.Down, null); 
                    	PushFollow(FOLLOW_argumentStatement_in_assignment326);
                    	// argumentStatement() consumes the type and name nodes, so in this form a
                    	// whole declaration sits where the target would be.
                    	p = argumentStatement();
                    	state._fsp--;

                    	PushFollow(FOLLOW_expression_in_assignment328);
                    	@as = expression();
                    	state._fsp--;


                    	Match(input, TokenTypes.Up, null);
                    	// The declaration is kept as the target, so the assignment both declares
                    	// the variable and gives it a value.
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.AssignmentStatement(new ValteMex.ConfigManagement.Core.Tasks.AST.DeclareAssignment(p), @as);

                    }
                    break;
                case 3 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:87:4: ^( EQUALS propertyExpression expression )
                    {
                    	Match(input,EQUALS,FOLLOW_EQUALS_in_assignment339); 

                    	Match(input, TokenTypes.Down, null); 
                    	// propertyExpression() consumes its own PROPERTY subtree, including that
                    	// subtree's DOWN and UP.
                    	PushFollow(FOLLOW_propertyExpression_in_assignment341);
                    	av = propertyExpression();
                    	state._fsp--;

                    	PushFollow(FOLLOW_expression_in_assignment343);
                    	aw = expression();
                    	state._fsp--;


                    	Match(input, TokenTypes.Up, null);
                    	// The PropertyExpression itself serves as the assignment target.
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.AssignmentStatement(av, aw);

                    }
                    break;
                case 4 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:89:4: ^( '++' variableExpression )
                    {
                    	// '++' is T__54. Its DOWN and UP markers frame a single variable.
                    	Match(input,T__54,FOLLOW_54_in_assignment354); 

                    	Match(input, TokenTypes.Down, null); 
                    	PushFollow(FOLLOW_variableExpression_in_assignment356);
                    	// variableExpression() returns both the built expression in ret and the
                    	// Start node, and both are used below.
                    	ax = variableExpression();
                    	state._fsp--;


                    	Match(input, TokenTypes.Up, null);
                    	// Increment is modelled as the variable being assigned a
                    	// PlusPlusExpression over itself. The target name and the operand both
                    	// come from the same variable node.
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.AssignmentStatement(new ValteMex.ConfigManagement.Core.Tasks.AST.VariableExpression((ax != null ? input.TokenStream.ToString(
                    	  input.TreeAdaptor.GetTokenStartIndex(ax.Start),
                    	  input.TreeAdaptor.GetTokenStopIndex(ax.Start)) : null)), new ValteMex.ConfigManagement.Core.Tasks.AST.PlusPlusExpression("++", (ax != null ? ax.ret : null)));

                    }
                    break;
                case 5 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:91:4: ^( '--' variableExpression )
                    {
                    	// '--' is T__55, with the same one-variable shape as '++'.
                    	Match(input,T__55,FOLLOW_55_in_assignment367); 

                    	Match(input, TokenTypes.Down, null); 
                    	PushFollow(FOLLOW_variableExpression_in_assignment369);
                    	ay = variableExpression();
                    	state._fsp--;


                    	Match(input, TokenTypes.Up, null);
                    	// Decrement reuses PlusPlusExpression, told apart only by the "--"
                    	// operator string.
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.AssignmentStatement(new ValteMex.ConfigManagement.Core.Tasks.AST.VariableExpression((ay != null ? input.TokenStream.ToString(
                    	  input.TreeAdaptor.GetTokenStartIndex(ay.Start),
                    	  input.TreeAdaptor.GetTokenStopIndex(ay.Start)) : null)), new ValteMex.ConfigManagement.Core.Tasks.AST.PlusPlusExpression("--", (ay != null ? ay.ret : null)));

                    }
                    break;

            }
        }
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input,re);
        }
        finally 
    	{
        }
        // Null if the lookahead rejected the subtree. forLoop() stores that null as its start
        // value or its increment.
        return i;
    }
    // $ANTLR end "assignment"



    // $ANTLR start "variable"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:96:1: variable : IDENT ;
    public ConfigManagementTasksWalker.variable_return variable() // throws RecognitionException [1]
    {   
        // The scope is created up front, so variable() never returns null, even after a failed
        // match.
        ConfigManagementTasksWalker.variable_return i = new ConfigManagementTasksWalker.variable_return();
        // Start is recorded before matching so callers can recover the identifier's source text
        // from it.
        i.Start = input.LT(1);

        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:97:2: ( IDENT )
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:97:4: IDENT
            {
            	// Only a single IDENT node is accepted. Its text is not read here, but later from
            	// Start through the token stream.
            	Match(input,IDENT,FOLLOW_IDENT_in_variable387); 

            }

        }
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input,re);
        }
        finally 
    	{
        }
        return i;
    }
    // $ANTLR end "variable"



    // $ANTLR start "expressionStartRuleExpression"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:102:1: expressionStartRuleExpression returns [ValteMex.ConfigManagement.Core.Tasks.AST.Expression i] : expression ;
    public ValteMex.ConfigManagement.Core.Tasks.AST.Expression expressionStartRuleExpression() // throws RecognitionException [1]
    {   
        // This is an entry point for parsing a single expression outside a task; it returns null
        // on a recognition error.
        ValteMex.ConfigManagement.Core.Tasks.AST.Expression i = null;

        ValteMex.ConfigManagement.Core.Tasks.AST.Expression m = default(ValteMex.ConfigManagement.Core.Tasks.AST.Expression);


        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:103:2: ( expression )
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:103:4: expression
            {
            	PushFollow(FOLLOW_expression_in_expressionStartRuleExpression401);
            	// Walks exactly one expression subtree. Any nodes after it are left in the stream
            	// for the caller.
            	m = expression();
            	state._fsp--;

            	i = m;

            }

        }
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input,re);
        }
        finally 
    	{
        }
        return i;
    }
    // $ANTLR end "expressionStartRuleExpression"



    // $ANTLR start "expression"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:111:1: expression returns [ValteMex.ConfigManagement.Core.Tasks.AST.Expression i] : ( ^( PLUS m= expression n= expression ) | ^( MINUS m= expression n= expression ) | ^( MULT m= expression n= expression ) | ^( DIV m= expression n= expression ) | propertyExpression | createExpression | literalExpression | variableExpression | functionCallExpression | ^( 'contains' m= expression n= expression ) | ^( 'containsexact' m= expression n= expression ) | ^( 'startswith' m= expression n= expression ) | ^( 'startswithexact' m= expression n= expression ) | ^( 'endswith' m= expression n= expression ) | ^( 'endswithexact' m= expression n= expression ) | ^( '<' m= expression n= expression ) | ^( '>' m= expression n= expression ) | ^( '==' m= expression n= expression ) | ^( '>=' m= expression n= expression ) | ^( '<=' m= expression n= expression ) | ^( '!=' m= expression n= expression ) );
    public ValteMex.ConfigManagement.Core.Tasks.AST.Expression expression() // throws RecognitionException [1]
    {   
        // Null when the first node starts no expression. Callers pass that null on into the nodes
        // they build.
        ValteMex.ConfigManagement.Core.Tasks.AST.Expression i = null;

        // m and n are the left and right operands for every binary form. They can be shared across
        // alternatives because only one alternative runs.
        ValteMex.ConfigManagement.Core.Tasks.AST.Expression m = default(ValteMex.ConfigManagement.Core.Tasks.AST.Expression);

        ValteMex.ConfigManagement.Core.Tasks.AST.Expression n = default(ValteMex.ConfigManagement.Core.Tasks.AST.Expression);

        ValteMex.ConfigManagement.Core.Tasks.AST.PropertyExpression p = default(ValteMex.ConfigManagement.Core.Tasks.AST.PropertyExpression);

        ValteMex.ConfigManagement.Core.Tasks.AST.CreateExpression @as = default(ValteMex.ConfigManagement.Core.Tasks.AST.CreateExpression);

        ValteMex.ConfigManagement.Core.Tasks.AST.LiteralExpression av = default(ValteMex.ConfigManagement.Core.Tasks.AST.LiteralExpression);

        ConfigManagementTasksWalker.variableExpression_return aw = default(ConfigManagementTasksWalker.variableExpression_return);

        ValteMex.ConfigManagement.Core.Tasks.AST.FunctionCallExpression ax = default(ValteMex.ConfigManagement.Core.Tasks.AST.FunctionCallExpression);


        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:112:2: ( ^( PLUS m= expression n= expression ) | ^( MINUS m= expression n= expression ) | ^( MULT m= expression n= expression ) | ^( DIV m= expression n= expression ) | propertyExpression | createExpression | literalExpression | variableExpression | functionCallExpression | ^( 'contains' m= expression n= expression ) | ^( 'containsexact' m= expression n= expression ) | ^( 'startswith' m= expression n= expression ) | ^( 'startswithexact' m= expression n= expression ) | ^( 'endswith' m= expression n= expression ) | ^( 'endswithexact' m= expression n= expression ) | ^( '<' m= expression n= expression ) | ^( '>' m= expression n= expression ) | ^( '==' m= expression n= expression ) | ^( '>=' m= expression n= expression ) | ^( '<=' m= expression n= expression ) | ^( '!=' m= expression n= expression ) )
            int alt7 = 21;
            // One token of lookahead picks the form. T__57 to T__62 are the text-matching
            // operators and T__63 to T__68 the comparisons. Their mapping to alternatives does not
            // follow numeric order, so keep each case paired with the matching operator string
            // below.
            switch ( input.LA(1) ) 
            {
            // The arithmetic roots PLUS, MINUS, MULT and DIV each take exactly two children.
            case PLUS:
            	{
                alt7 = 1;
                }
                break;
            case MINUS:
            	{
                alt7 = 2;
                }
                break;
            case MULT:
            	{
                alt7 = 3;
                }
                break;
            case DIV:
            	{
                alt7 = 4;
                }
                break;
            // PROPERTY means a property of an object, and propertyExpression() matches the whole
            // subtree.
            case PROPERTY:
            	{
                alt7 = 5;
                }
                break;
            // CREATE builds an object. See createExpression() for the order of its children.
            case CREATE:
            	{
                alt7 = 6;
                }
                break;
            // All three literal kinds go to one rule, which converts each one by its kind.
            case QUOTED_STRING:
            case NUM_INT:
            case NUM_FLOAT:
            	{
                alt7 = 7;
                }
                break;
            // A bare IDENT in value position reads a variable.
            case IDENT:
            	{
                alt7 = 8;
                }
                break;
            // FUNCTION roots a call that has a name and then its arguments.
            case FUNCTION:
            	{
                alt7 = 9;
                }
                break;
            // Alternatives 10 to 15 are contains, containsexact, startswith, startswithexact,
            // endswith and endswithexact. Their tokens are T__57, T__60, T__58, T__61, T__59 and
            // T__62, in that order.
            case T__57:
            	{
                alt7 = 10;
                }
                break;
            case T__60:
            	{
                alt7 = 11;
                }
                break;
            case T__58:
            	{
                alt7 = 12;
                }
                break;
            case T__61:
            	{
                alt7 = 13;
                }
                break;
            case T__59:
            	{
                alt7 = 14;
                }
                break;
            case T__62:
            	{
                alt7 = 15;
                }
                break;
            // Alternatives 16 to 21 are '<', '>', '==', '>=', '<=' and '!='. Their tokens are
            // T__67, T__68, T__65, T__64, T__63 and T__66, in that order.
            case T__67:
            	{
                alt7 = 16;
                }
                break;
            case T__68:
            	{
                alt7 = 17;
                }
                break;
            case T__65:
            	{
                alt7 = 18;
                }
                break;
            case T__64:
            	{
                alt7 = 19;
                }
                break;
            case T__63:
            	{
                alt7 = 20;
                }
                break;
            case T__66:
            	{
                alt7 = 21;
                }
                break;
            	// Any other node, such as UP where a value is required, fails without consuming.
            	// The error is reported below, and i stays null.
            	default:
            	    NoViableAltException nvae_d7s0 =
            	        new NoViableAltException("", 7, 0, input);

            	    throw nvae_d7s0;
            }

            switch (alt7) 
            {
                case 1 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:112:4: ^( PLUS m= expression n= expression )
                    {
                    	// Binary forms read both operands inside the root's DOWN and UP pair, and
                    	// the left operand is the first child.
                    	Match(input,PLUS,FOLLOW_PLUS_in_expression419); 

                    	Match(input, TokenTypes.Down, null); 
                    	PushFollow(FOLLOW_expression_in_expression423);
                    	// The walk follows the shape of the tree, not any precedence rules. If the
                    	// tree is PLUS(a, MULT(b, c)), the result is a MathExpression whose right
                    	// operand is a MultExpression.
                    	m = expression();
                    	state._fsp--;

                    	PushFollow(FOLLOW_expression_in_expression427);
                    	n = expression();
                    	state._fsp--;


                    	// UP must come right after the second operand, so each binary node takes
                    	// exactly two children.
                    	Match(input, TokenTypes.Up, null);
                    	// Plus and minus become MathExpression, while multiply and divide become
                    	// MultExpression. The operator string passed in is the only thing that
                    	// tells operations of the same class apart.
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.MathExpression("+", m, n);

                    }
                    break;
                case 2 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:114:4: ^( MINUS m= expression n= expression )
                    {
                    	Match(input,MINUS,FOLLOW_MINUS_in_expression437); 

                    	Match(input, TokenTypes.Down, null); 
                    	PushFollow(FOLLOW_expression_in_expression441);
                    	m = expression();
                    	state._fsp--;

                    	PushFollow(FOLLOW_expression_in_expression445);
                    	n = expression();
                    	state._fsp--;


                    	Match(input, TokenTypes.Up, null);
                    	// Operand order is kept: for a - b, m is a and n is b.
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.MathExpression("-", m, n);

                    }
                    break;
                case 3 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:116:4: ^( MULT m= expression n= expression )
                    {
                    	Match(input,MULT,FOLLOW_MULT_in_expression456); 

                    	Match(input, TokenTypes.Down, null); 
                    	PushFollow(FOLLOW_expression_in_expression460);
                    	m = expression();
                    	state._fsp--;

                    	PushFollow(FOLLOW_expression_in_expression464);
                    	n = expression();
                    	state._fsp--;


                    	Match(input, TokenTypes.Up, null);
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.MultExpression("*", m, n);

                    }
                    break;
                case 4 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:118:4: ^( DIV m= expression n= expression )
                    {
                    	Match(input,DIV,FOLLOW_DIV_in_expression474); 

                    	Match(input, TokenTypes.Down, null); 
                    	PushFollow(FOLLOW_expression_in_expression478);
                    	m = expression();
                    	state._fsp--;

                    	PushFollow(FOLLOW_expression_in_expression482);
                    	n = expression();
                    	state._fsp--;


                    	Match(input, TokenTypes.Up, null);
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.MultExpression("/", m, n);

                    }
                    break;
                case 5 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:120:4: propertyExpression
                    {
                    	PushFollow(FOLLOW_propertyExpression_in_expression493);
                    	p = propertyExpression();
                    	state._fsp--;

                    	i = p;

                    }
                    break;
                case 6 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:121:4: createExpression
                    {
                    	PushFollow(FOLLOW_createExpression_in_expression500);
                    	// createExpression() consumes the whole CREATE subtree, including its
                    	// arguments and property assignments.
                    	@as = createExpression();
                    	state._fsp--;

                    	i = @as;

                    }
                    break;
                case 7 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:122:4: literalExpression
                    {
                    	PushFollow(FOLLOW_literalExpression_in_expression509);
                    	av = literalExpression();
                    	state._fsp--;

                    	i = av;

                    }
                    break;
                case 8 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:123:4: variableExpression
                    {
                    	PushFollow(FOLLOW_variableExpression_in_expression516);
                    	aw = variableExpression();
                    	state._fsp--;

                    	// variableExpression returns a scope object, so the VariableExpression is
                    	// unwrapped here; on a failed match this gives null.
                    	i = (aw != null ? aw.ret : null);

                    }
                    break;
                case 9 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:124:4: functionCallExpression
                    {
                    	PushFollow(FOLLOW_functionCallExpression_in_expression523);
                    	// functionCallExpression() consumes FUNCTION and all of its argument
                    	// children.
                    	ax = functionCallExpression();
                    	state._fsp--;

                    	i = ax;

                    }
                    break;
                case 10 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:125:4: ^( 'contains' m= expression n= expression )
                    {
                    	// T__57 is 'contains'.
                    	Match(input,T__57,FOLLOW_57_in_expression531); 

                    	Match(input, TokenTypes.Down, null); 
                    	PushFollow(FOLLOW_expression_in_expression535);
                    	m = expression();
                    	state._fsp--;

                    	PushFollow(FOLLOW_expression_in_expression539);
                    	n = expression();
                    	state._fsp--;


                    	Match(input, TokenTypes.Up, null);
                    	// All text-matching and comparison operators share BinaryExpression and
                    	// are told apart by the operator string. The "exact" variants carry their
                    	// own strings.
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.BinaryExpression("contains", m, n);

                    }
                    break;
                case 11 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:126:4: ^( 'containsexact' m= expression n= expression )
                    {
                    	// T__60 is 'containsexact', so the token order and the alternative order
                    	// differ here.
                    	Match(input,T__60,FOLLOW_60_in_expression550); 

                    	Match(input, TokenTypes.Down, null); 
                    	PushFollow(FOLLOW_expression_in_expression554);
                    	m = expression();
                    	state._fsp--;

                    	PushFollow(FOLLOW_expression_in_expression558);
                    	n = expression();
                    	state._fsp--;


                    	Match(input, TokenTypes.Up, null);
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.BinaryExpression("containsexact", m, n);

                    }
                    break;
                case 12 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:127:4: ^( 'startswith' m= expression n= expression )
                    {
                    	// T__58 is 'startswith'.
                    	Match(input,T__58,FOLLOW_58_in_expression570); 

                    	Match(input, TokenTypes.Down, null); 
                    	PushFollow(FOLLOW_expression_in_expression574);
                    	m = expression();
                    	state._fsp--;

                    	PushFollow(FOLLOW_expression_in_expression578);
                    	n = expression();
                    	state._fsp--;


                    	Match(input, TokenTypes.Up, null);
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.BinaryExpression("startswith", m, n);

                    }
                    break;
                case 13 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:128:4: ^( 'startswithexact' m= expression n= expression )
                    {
                    	// T__61 is 'startswithexact'.
                    	Match(input,T__61,FOLLOW_61_in_expression589); 

                    	Match(input, TokenTypes.Down, null); 
                    	PushFollow(FOLLOW_expression_in_expression593);
                    	m = expression();
                    	state._fsp--;

                    	PushFollow(FOLLOW_expression_in_expression597);
                    	n = expression();
                    	state._fsp--;


                    	Match(input, TokenTypes.Up, null);
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.BinaryExpression("startswithexact", m, n);

                    }
                    break;
                case 14 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:129:4: ^( 'endswith' m= expression n= expression )
                    {
                    	// T__59 is 'endswith'.
                    	Match(input,T__59,FOLLOW_59_in_expression608); 

                    	Match(input, TokenTypes.Down, null); 
                    	PushFollow(FOLLOW_expression_in_expression612);
                    	m = expression();
                    	state._fsp--;

                    	PushFollow(FOLLOW_expression_in_expression616);
                    	n = expression();
                    	state._fsp--;


                    	Match(input, TokenTypes.Up, null);
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.BinaryExpression("endswith", m, n);

                    }
                    break;
                case 15 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:130:4: ^( 'endswithexact' m= expression n= expression )
                    {
                    	// T__62 is 'endswithexact'.
                    	Match(input,T__62,FOLLOW_62_in_expression627); 

                    	Match(input, TokenTypes.Down, null); 
                    	PushFollow(FOLLOW_expression_in_expression631);
                    	m = expression();
                    	state._fsp--;

                    	PushFollow(FOLLOW_expression_in_expression635);
                    	n = expression();
                    	state._fsp--;


                    	Match(input, TokenTypes.Up, null);
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.BinaryExpression("endswithexact", m, n);

                    }
                    break;
                case 16 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:131:4: ^( '<' m= expression n= expression )
                    {
                    	// T__67 is '<'.
                    	Match(input,T__67,FOLLOW_67_in_expression647); 

                    	Match(input, TokenTypes.Down, null); 
                    	PushFollow(FOLLOW_expression_in_expression651);
                    	m = expression();
                    	state._fsp--;

                    	PushFollow(FOLLOW_expression_in_expression655);
                    	n = expression();
                    	state._fsp--;


                    	Match(input, TokenTypes.Up, null);
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.BinaryExpression("<", m, n);

                    }
                    break;
                case 17 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:132:4: ^( '>' m= expression n= expression )
                    {
                    	// T__68 is '>'.
                    	Match(input,T__68,FOLLOW_68_in_expression666); 

                    	Match(input, TokenTypes.Down, null); 
                    	PushFollow(FOLLOW_expression_in_expression670);
                    	m = expression();
                    	state._fsp--;

                    	PushFollow(FOLLOW_expression_in_expression674);
                    	n = expression();
                    	state._fsp--;


                    	Match(input, TokenTypes.Up, null);
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.BinaryExpression(">", m, n);

                    }
                    break;
                case 18 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:133:4: ^( '==' m= expression n= expression )
                    {
                    	// T__65 is '=='.
                    	Match(input,T__65,FOLLOW_65_in_expression685); 

                    	Match(input, TokenTypes.Down, null); 
                    	PushFollow(FOLLOW_expression_in_expression689);
                    	m = expression();
                    	state._fsp--;

                    	PushFollow(FOLLOW_expression_in_expression693);
                    	n = expression();
                    	state._fsp--;


                    	Match(input, TokenTypes.Up, null);
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.BinaryExpression("==", m, n);

                    }
                    break;
                case 19 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:134:4: ^( '>=' m= expression n= expression )
                    {
                    	// T__64 is '>='.
                    	Match(input,T__64,FOLLOW_64_in_expression704); 

                    	Match(input, TokenTypes.Down, null); 
                    	PushFollow(FOLLOW_expression_in_expression708);
                    	m = expression();
                    	state._fsp--;

                    	PushFollow(FOLLOW_expression_in_expression712);
                    	n = expression();
                    	state._fsp--;


                    	Match(input, TokenTypes.Up, null);
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.BinaryExpression(">=", m, n);

                    }
                    break;
                case 20 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:135:4: ^( '<=' m= expression n= expression )
                    {
                    	// T__63 is '<='.
                    	Match(input,T__63,FOLLOW_63_in_expression723); 

                    	Match(input, TokenTypes.Down, null); 
                    	PushFollow(FOLLOW_expression_in_expression727);
                    	m = expression();
                    	state._fsp--;

                    	PushFollow(FOLLOW_expression_in_expression731);
                    	n = expression();
                    	state._fsp--;


                    	Match(input, TokenTypes.Up, null);
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.BinaryExpression("<=", m, n);

                    }
                    break;
                case 21 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:136:4: ^( '!=' m= expression n= expression )
                    {
                    	// T__66 is '!='.
                    	Match(input,T__66,FOLLOW_66_in_expression742); 

                    	Match(input, TokenTypes.Down, null); 
                    	PushFollow(FOLLOW_expression_in_expression746);
                    	m = expression();
                    	state._fsp--;

                    	PushFollow(FOLLOW_expression_in_expression750);
                    	n = expression();
                    	state._fsp--;


                    	Match(input, TokenTypes.Up, null);
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.BinaryExpression("!=", m, n);

                    }
                    break;

            }
        }
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input,re);
        }
        finally 
    	{
        }
        return i;
    }
    // $ANTLR end "expression"



    // $ANTLR start "literalExpression"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:139:1: literalExpression returns [ValteMex.ConfigManagement.Core.Tasks.AST.LiteralExpression i] : ( QUOTED_STRING | NUM_INT | NUM_FLOAT );
    public ValteMex.ConfigManagement.Core.Tasks.AST.LiteralExpression literalExpression() // throws RecognitionException [1]
    {   
        ValteMex.ConfigManagement.Core.Tasks.AST.LiteralExpression i = null;

        CommonTree m = null;
        CommonTree n = null;
        CommonTree p = null;

        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:140:2: ( QUOTED_STRING | NUM_INT | NUM_FLOAT )
            int alt8 = 3;
            switch ( input.LA(1) ) 
            {
            case QUOTED_STRING:
            	{
                alt8 = 1;
                }
                break;
            case NUM_INT:
            	{
                alt8 = 2;
                }
                break;
            case NUM_FLOAT:
            	{
                alt8 = 3;
                }
                break;
            	default:
            	    NoViableAltException nvae_d8s0 =
            	        new NoViableAltException("", 8, 0, input);

            	    throw nvae_d8s0;
            }

            switch (alt8) 
            {
                case 1 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:140:4: QUOTED_STRING
                    {
                    	m = (CommonTree)Match(input,QUOTED_STRING,FOLLOW_QUOTED_STRING_in_literalExpression770); 
                    	// The literal keeps the token text as it stands, with no processing here.
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.LiteralExpression((m != null ? m.Text : null));

                    }
                    break;
                case 2 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:141:4: NUM_INT
                    {
                    	n = (CommonTree)Match(input,NUM_INT,FOLLOW_NUM_INT_in_literalExpression777); 
                    	// int.Parse uses the current culture and throws FormatException or
                    	// OverflowException. Neither is a RecognitionException, so the catch below
                    	// does not handle it. For example, "2147483648" overflows.
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.LiteralExpression(int.Parse((n != null ? n.Text : null)));

                    }
                    break;
                case 3 :
                    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:142:4: NUM_FLOAT
                    {
                    	p = (CommonTree)Match(input,NUM_FLOAT,FOLLOW_NUM_FLOAT_in_literalExpression784); 
                    	// The literal is read with the invariant culture, as the lexer's '.' is the
                    	// decimal separator whatever the current culture.
                    	i = new ValteMex.ConfigManagement.Core.Tasks.AST.LiteralExpression(double.Parse((p != null ? p.Text : null), System.Globalization.CultureInfo.InvariantCulture));

                    }
                    break;

            }
        }
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input,re);
        }
        finally 
    	{
        }
        // A number that fails to parse escapes as an exception that is not a recognition error, so
        // this return is not reached in that case.
        return i;
    }
    // $ANTLR end "literalExpression"



    // $ANTLR start "propertyExpression"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:145:1: propertyExpression returns [ValteMex.ConfigManagement.Core.Tasks.AST.PropertyExpression i] : ^( PROPERTY variable ENTITYIDENT ) ;
    public ValteMex.ConfigManagement.Core.Tasks.AST.PropertyExpression propertyExpression() // throws RecognitionException [1]
    {   
        ValteMex.ConfigManagement.Core.Tasks.AST.PropertyExpression i = null;

        CommonTree m = null;
        ConfigManagementTasksWalker.variable_return n = default(ConfigManagementTasksWalker.variable_return);


        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:146:2: ( ^( PROPERTY variable ENTITYIDENT ) )
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:146:4: ^( PROPERTY variable ENTITYIDENT )
            {
            	// The tree shape is PROPERTY(IDENT, ENTITYIDENT): the object variable, then the
            	// property part.
            	Match(input,PROPERTY,FOLLOW_PROPERTY_in_propertyExpression802); 

            	Match(input, TokenTypes.Down, null); 
            	PushFollow(FOLLOW_variable_in_propertyExpression804);
            	n = variable();
            	state._fsp--;

            	m = (CommonTree)Match(input,ENTITYIDENT,FOLLOW_ENTITYIDENT_in_propertyExpression806); 

            	// UP must follow ENTITYIDENT, so the PROPERTY subtree takes exactly these two
            	// children.
            	Match(input, TokenTypes.Up, null);
            	// The target object is named by the variable's source text and the property by the
            	// ENTITYIDENT text, kept as it stands.
            	i = new ValteMex.ConfigManagement.Core.Tasks.AST.PropertyExpression((n != null ? input.TokenStream.ToString(
            	  input.TreeAdaptor.GetTokenStartIndex(n.Start),
            	  input.TreeAdaptor.GetTokenStopIndex(n.Start)) : null), (m != null ? m.Text : null));

            }

        }
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input,re);
        }
        finally 
    	{
        }
        return i;
    }
    // $ANTLR end "propertyExpression"



    // $ANTLR start "variableExpression"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:151:1: variableExpression returns [ValteMex.ConfigManagement.Core.Tasks.AST.VariableExpression ret] : variable ;
    public ConfigManagementTasksWalker.variableExpression_return variableExpression() // throws RecognitionException [1]
    {   
        // Created up front, as in variable(), so this rule never returns null either.
        ConfigManagementTasksWalker.variableExpression_return i = new ConfigManagementTasksWalker.variableExpression_return();
        // Start is the same IDENT node that variable() records, which gives callers a second
        // handle on it.
        i.Start = input.LT(1);
        ConfigManagementTasksWalker.variable_return m = default(ConfigManagementTasksWalker.variable_return);

        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:152:2: ( variable )
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:152:4: variable
            {
            	PushFollow(FOLLOW_variable_in_variableExpression826);
            	m = variable();
            	state._fsp--;

            	// The expression is built from the identifier's source text and stored in ret,
            	// because this rule also exposes Start to callers.
            	i.ret = new ValteMex.ConfigManagement.Core.Tasks.AST.VariableExpression((m != null ? input.TokenStream.ToString(
            	  input.TreeAdaptor.GetTokenStartIndex(m.Start),
            	  input.TreeAdaptor.GetTokenStopIndex(m.Start)) : null));

            }

        }
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input,re);
        }
        finally 
    	{
        }
        return i;
    }
    // $ANTLR end "variableExpression"



    // $ANTLR start "functionCallExpression"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:155:1: functionCallExpression returns [ValteMex.ConfigManagement.Core.Tasks.AST.FunctionCallExpression i] : ^( FUNCTION IDENT (m= expression )* ) ;
    public ValteMex.ConfigManagement.Core.Tasks.AST.FunctionCallExpression functionCallExpression() // throws RecognitionException [1]
    {   
        ValteMex.ConfigManagement.Core.Tasks.AST.FunctionCallExpression i = null;

        CommonTree m = null;
        ValteMex.ConfigManagement.Core.Tasks.AST.Expression n = default(ValteMex.ConfigManagement.Core.Tasks.AST.Expression);


        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:156:2: ( ^( FUNCTION IDENT (m= expression )* ) )
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:156:4: ^( FUNCTION IDENT (m= expression )* )
            {
            	// The shape is FUNCTION(IDENT, argument*): the name child first, then zero or more
            	// argument expressions.
            	Match(input,FUNCTION,FOLLOW_FUNCTION_in_functionCallExpression846); 

            	Match(input, TokenTypes.Down, null); 
            	// The function name is the IDENT node's Text, not source text from the token
            	// stream.
            	m = (CommonTree)Match(input,IDENT,FOLLOW_IDENT_in_functionCallExpression848); 
            	// The call is created with no arguments first, and arguments are added in source
            	// order as each is walked. A call with no argument nodes keeps an empty argument
            	// set.
            	i = new ValteMex.ConfigManagement.Core.Tasks.AST.FunctionCallExpression((m != null ? m.Text : null), new ValteMex.ConfigManagement.Core.Tasks.AST.Expression[0] );
            	// C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:156:117: (m= expression )*
            	do 
            	{
            	    int alt9 = 2;
            	    int LA9_0 = input.LA(1);

            	    // This is the expression-start set, the same one used for assignments.
            	    // Anything else, including UP, ends the argument list.
            	    if ( (LA9_0 == CREATE || (LA9_0 >= MULT && LA9_0 <= MINUS) || LA9_0 == PROPERTY || LA9_0 == FUNCTION || LA9_0 == IDENT || (LA9_0 >= QUOTED_STRING && LA9_0 <= NUM_FLOAT) || (LA9_0 >= T__57 && LA9_0 <= T__68)) )
            	    {
            	        alt9 = 1;
            	    }


            	    switch (alt9) 
            		{
            			case 1 :
            			    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:156:118: m= expression
            			    {
            			    	PushFollow(FOLLOW_expression_in_functionCallExpression855);
            			    	// Each argument is a full expression, so nested calls recurse
            			    	// through expression().
            			    	n = expression();
            			    	state._fsp--;



            			    	// Null results from failed argument expressions are added as well,
            			    	// which keeps each argument in its position.
            			    	i.Arguments.Add(n); 

            			    }
            			    break;

            			default:
            			    goto loop9;
            	    }
            	} while (true);

            	// Anything that is not an expression start, for example NAMEDARGUMENT, stops the
            	// loop and then fails this UP match.
            	loop9:
            		Match(input, TokenTypes.Up, null); 

            }

        }
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input,re);
        }
        finally 
    	{
        }
        return i;
    }
    // $ANTLR end "functionCallExpression"



    // $ANTLR start "createExpression"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:159:1: createExpression returns [ValteMex.ConfigManagement.Core.Tasks.AST.CreateExpression i] : ^( CREATE typename ( argument )* ( propertyAssignment )* ) ;
    public ValteMex.ConfigManagement.Core.Tasks.AST.CreateExpression createExpression() // throws RecognitionException [1]
    {   
        ValteMex.ConfigManagement.Core.Tasks.AST.CreateExpression i = null;

        string m = default(string);

        ValteMex.ConfigManagement.Core.Tasks.AST.Argument n = default(ValteMex.ConfigManagement.Core.Tasks.AST.Argument);

        ValteMex.ConfigManagement.Core.Tasks.AST.PropertyAssignment p = default(ValteMex.ConfigManagement.Core.Tasks.AST.PropertyAssignment);


        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:160:2: ( ^( CREATE typename ( argument )* ( propertyAssignment )* ) )
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:160:4: ^( CREATE typename ( argument )* ( propertyAssignment )* )
            {
            	// The shape is CREATE(typename, NAMEDARGUMENT*, EQUALS*). The typename may be one
            	// node or an IDENT ENTITYIDENT pair.
            	Match(input,CREATE,FOLLOW_CREATE_in_createExpression876); 

            	Match(input, TokenTypes.Down, null); 
            	PushFollow(FOLLOW_typename_in_createExpression879);
            	// typename() returns null on a bad type node, so TypeName below may be null.
            	m = typename();
            	state._fsp--;

            	// The object is built before its children, so each argument and each property can
            	// be appended in order.
            	i = new ValteMex.ConfigManagement.Core.Tasks.AST.CreateExpression(){TypeName = m};
            	// C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:162:3: ( argument )*
            	do 
            	{
            	    int alt10 = 2;
            	    int LA10_0 = input.LA(1);

            	    // Named arguments must all come before property assignments. The loops run in
            	    // that order, so a NAMEDARGUMENT after an EQUALS is not consumed and the UP
            	    // match fails.
            	    if ( (LA10_0 == NAMEDARGUMENT) )
            	    {
            	        alt10 = 1;
            	    }


            	    switch (alt10) 
            		{
            			case 1 :
            			    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:163:4: n= argument
            			    {
            			    	PushFollow(FOLLOW_argument_in_createExpression889);
            			    	n = argument();
            			    	state._fsp--;



            			    	// Named arguments are stored in tree order, with nulls from failed
            			    	// arguments included.
            			    	i.Arguments.Add(n); 

            			    }
            			    break;

            			default:
            			    goto loop10;
            	    }
            	} while (true);

            	// The empty statement gives the label a target.
            	loop10:
            		;	// Stops C# compiler whining that label 'loop10' has no statements

            	// For example, CREATE(T, NAMEDARGUMENT, EQUALS, EQUALS) adds one argument and then
            	// two property assignments. For CREATE(T, EQUALS, NAMEDARGUMENT), this loop stops
            	// at NAMEDARGUMENT.
            	do 
            	{
            	    int alt11 = 2;
            	    int LA11_0 = input.LA(1);

            	    // EQUALS here starts a property assignment inside the create node, not a
            	    // statement.
            	    if ( (LA11_0 == EQUALS) )
            	    {
            	        alt11 = 1;
            	    }


            	    switch (alt11) 
            		{
            			case 1 :
            			    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:164:4: p= propertyAssignment
            			    {
            			    	PushFollow(FOLLOW_propertyAssignment_in_createExpression900);
            			    	p = propertyAssignment();
            			    	state._fsp--;



            			    	// Property assignments keep tree order, and a null from a failed
            			    	// child is added as well.
            			    	i.PropertyAssignments.Add(p); 

            			    }
            			    break;

            			default:
            			    goto loop11;
            	    }
            	} while (true);

            	// UP closes CREATE. A child that is neither NAMEDARGUMENT nor EQUALS arrives here
            	// and fails the match.
            	loop11:
            		Match(input, TokenTypes.Up, null); 


            }

        }
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input,re);
        }
        finally 
    	{
        }
        return i;
    }
    // $ANTLR end "createExpression"



    // $ANTLR start "argument"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:169:1: argument returns [ValteMex.ConfigManagement.Core.Tasks.AST.Argument i] : ^( NAMEDARGUMENT IDENT expression ) ;
    public ValteMex.ConfigManagement.Core.Tasks.AST.Argument argument() // throws RecognitionException [1]
    {   
        ValteMex.ConfigManagement.Core.Tasks.AST.Argument i = null;

        CommonTree m = null;
        ValteMex.ConfigManagement.Core.Tasks.AST.Expression n = default(ValteMex.ConfigManagement.Core.Tasks.AST.Expression);


        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:170:2: ( ^( NAMEDARGUMENT IDENT expression ) )
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:170:4: ^( NAMEDARGUMENT IDENT expression )
            {
            	// The shape is NAMEDARGUMENT(IDENT, expression): a name and exactly one value.
            	Match(input,NAMEDARGUMENT,FOLLOW_NAMEDARGUMENT_in_argument922); 

            	Match(input, TokenTypes.Down, null); 
            	// The argument name is the IDENT node's Text.
            	m = (CommonTree)Match(input,IDENT,FOLLOW_IDENT_in_argument924); 
            	PushFollow(FOLLOW_expression_in_argument926);
            	n = expression();
            	state._fsp--;


            	// UP must follow the single value expression.
            	Match(input, TokenTypes.Up, null);
            	// On success this returns the argument directly; on a recognition error, i is
            	// still null.
            	return new ValteMex.ConfigManagement.Core.Tasks.AST.Argument((m != null ? m.Text : null), n);

            }

        }
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input,re);
        }
        finally 
    	{
        }
        return i;
    }
    // $ANTLR end "argument"



    // $ANTLR start "propertyAssignment"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:174:1: propertyAssignment returns [ValteMex.ConfigManagement.Core.Tasks.AST.PropertyAssignment i] : ^( EQUALS IDENT expression ) ;
    public ValteMex.ConfigManagement.Core.Tasks.AST.PropertyAssignment propertyAssignment() // throws RecognitionException [1]
    {   
        ValteMex.ConfigManagement.Core.Tasks.AST.PropertyAssignment i = null;

        CommonTree m = null;
        ValteMex.ConfigManagement.Core.Tasks.AST.Expression n = default(ValteMex.ConfigManagement.Core.Tasks.AST.Expression);


        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:175:2: ( ^( EQUALS IDENT expression ) )
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:175:4: ^( EQUALS IDENT expression )
            {
            	// Inside CREATE, this EQUALS has an IDENT and then a value. The statement-level
            	// EQUALS in assignment() can instead begin with PROPERTY or a typed declaration.
            	Match(input,EQUALS,FOLLOW_EQUALS_in_propertyAssignment947); 

            	Match(input, TokenTypes.Down, null); 
            	m = (CommonTree)Match(input,IDENT,FOLLOW_IDENT_in_propertyAssignment949); 
            	PushFollow(FOLLOW_expression_in_propertyAssignment951);
            	n = expression();
            	state._fsp--;


            	Match(input, TokenTypes.Up, null);
            	// The property name is the raw IDENT text; the value is any expression.
            	i = new ValteMex.ConfigManagement.Core.Tasks.AST.PropertyAssignment((m != null ? m.Text : null), n);

            }

        }
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input,re);
        }
        finally 
    	{
        }
        return i;
    }
    // $ANTLR end "propertyAssignment"



    // $ANTLR start "loop"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:179:1: loop returns [ValteMex.ConfigManagement.Core.Tasks.AST.LoopStatement i] : ^( FOREACH variable expression statement ) ;
    public ValteMex.ConfigManagement.Core.Tasks.AST.LoopStatement loop() // throws RecognitionException [1]
    {   
        ValteMex.ConfigManagement.Core.Tasks.AST.LoopStatement i = null;

        ConfigManagementTasksWalker.variable_return m = default(ConfigManagementTasksWalker.variable_return);

        ValteMex.ConfigManagement.Core.Tasks.AST.Expression n = default(ValteMex.ConfigManagement.Core.Tasks.AST.Expression);

        ValteMex.ConfigManagement.Core.Tasks.AST.Statement p = default(ValteMex.ConfigManagement.Core.Tasks.AST.Statement);


        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:180:2: ( ^( FOREACH variable expression statement ) )
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:180:4: ^( FOREACH variable expression statement )
            {
            	// The shape is FOREACH(IDENT, collection, body), with exactly three children.
            	Match(input,FOREACH,FOLLOW_FOREACH_in_loop972); 

            	Match(input, TokenTypes.Down, null); 
            	PushFollow(FOLLOW_variable_in_loop974);
            	m = variable();
            	state._fsp--;

            	PushFollow(FOLLOW_expression_in_loop976);
            	// The collection can be any expression, for example a variable or the result of a
            	// function call.
            	n = expression();
            	state._fsp--;

            	PushFollow(FOLLOW_statement_in_loop978);
            	// Unlike the else branch in conditional(), the body has no start-set check before
            	// statement() is called. A missing body therefore fails inside statement().
            	p = statement();
            	state._fsp--;


            	// UP comes after the body, so a FOREACH with a fourth child fails here.
            	Match(input, TokenTypes.Up, null);
            	// The loop variable is the identifier's source text, the collection is any
            	// expression, and the body is a single statement, which can be a block.
            	i = new ValteMex.ConfigManagement.Core.Tasks.AST.LoopStatement(){LoopVariable = (m != null ? input.TokenStream.ToString(
            	  input.TreeAdaptor.GetTokenStartIndex(m.Start),
            	  input.TreeAdaptor.GetTokenStopIndex(m.Start)) : null), Collection=n, LoopBody=p};

            }

        }
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input,re);
        }
        finally 
    	{
        }
        return i;
    }
    // $ANTLR end "loop"



    // $ANTLR start "forLoop"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:186:1: forLoop returns [ValteMex.ConfigManagement.Core.Tasks.AST.ForLoopStatement i] : ^( FOR assignment expression assignment statement ) ;
    public ValteMex.ConfigManagement.Core.Tasks.AST.ForLoopStatement forLoop() // throws RecognitionException [1]
    {   
        ValteMex.ConfigManagement.Core.Tasks.AST.ForLoopStatement i = null;

        ValteMex.ConfigManagement.Core.Tasks.AST.AssignmentStatement m = default(ValteMex.ConfigManagement.Core.Tasks.AST.AssignmentStatement);

        ValteMex.ConfigManagement.Core.Tasks.AST.Expression n = default(ValteMex.ConfigManagement.Core.Tasks.AST.Expression);

        ValteMex.ConfigManagement.Core.Tasks.AST.AssignmentStatement p = default(ValteMex.ConfigManagement.Core.Tasks.AST.AssignmentStatement);

        ValteMex.ConfigManagement.Core.Tasks.AST.Statement @as = default(ValteMex.ConfigManagement.Core.Tasks.AST.Statement);


        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:187:5: ( ^( FOR assignment expression assignment statement ) )
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:187:7: ^( FOR assignment expression assignment statement )
            {
            	// FOR has four children in a fixed order. Each is walked by its own call, with no
            	// lookahead between them.
            	Match(input,FOR,FOLLOW_FOR_in_forLoop999); 

            	Match(input, TokenTypes.Down, null); 
            	PushFollow(FOLLOW_assignment_in_forLoop1003);
            	// The start assignment can be any assignment form. For example, EQUALS with
            	// children INT, IDENT, NUM_INT declares the counter and sets it.
            	m = assignment();
            	state._fsp--;

            	PushFollow(FOLLOW_expression_in_forLoop1007);
            	// Any expression is accepted as the loop condition, for example a '<' subtree with
            	// two operands.
            	n = expression();
            	state._fsp--;

            	PushFollow(FOLLOW_assignment_in_forLoop1011);
            	p = assignment();
            	state._fsp--;

            	PushFollow(FOLLOW_statement_in_forLoop1013);
            	// The body comes last, and a missing body fails inside statement().
            	@as = statement();
            	state._fsp--;


            	Match(input, TokenTypes.Up, null);
            	// The children are, in order, the start assignment, the condition, the increment
            	// assignment and the body. The increment is a full assignment, so '++', '--' or
            	// '=' all work there.
            	i = new ValteMex.ConfigManagement.Core.Tasks.AST.ForLoopStatement(){StartValue=m, LoopCondition = n, LoopIncrement=p, LoopBody=@as};

            }

        }
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input,re);
        }
        finally 
    	{
        }
        return i;
    }
    // $ANTLR end "forLoop"



    // $ANTLR start "operation"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:197:1: operation returns [ValteMex.ConfigManagement.Core.Tasks.AST.OperationStatement i] : ^( OPERATION variable IDENT (m= argument )* ) ;
    public ValteMex.ConfigManagement.Core.Tasks.AST.OperationStatement operation() // throws RecognitionException [1]
    {   
        ValteMex.ConfigManagement.Core.Tasks.AST.OperationStatement i = null;

        CommonTree m = null;
        ConfigManagementTasksWalker.variable_return n = default(ConfigManagementTasksWalker.variable_return);

        ValteMex.ConfigManagement.Core.Tasks.AST.Argument p = default(ValteMex.ConfigManagement.Core.Tasks.AST.Argument);


        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:198:2: ( ^( OPERATION variable IDENT (m= argument )* ) )
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:198:4: ^( OPERATION variable IDENT (m= argument )* )
            {
            	// The shape is OPERATION(IDENT, IDENT, NAMEDARGUMENT*): the target variable, the
            	// operation name, then named arguments.
            	Match(input,OPERATION,FOLLOW_OPERATION_in_operation1034); 

            	Match(input, TokenTypes.Down, null); 
            	PushFollow(FOLLOW_variable_in_operation1036);
            	// The target object's name is read through variable()'s Start node as source text.
            	n = variable();
            	state._fsp--;

            	// The operation name is the Text of the second IDENT node.
            	m = (CommonTree)Match(input,IDENT,FOLLOW_IDENT_in_operation1038); 
            	// The operation is created before its arguments so each named argument can be
            	// added in source order.
            	i = new ValteMex.ConfigManagement.Core.Tasks.AST.OperationStatement((n != null ? input.TokenStream.ToString(
            	  input.TreeAdaptor.GetTokenStartIndex(n.Start),
            	  input.TreeAdaptor.GetTokenStopIndex(n.Start)) : null), (m != null ? m.Text : null));
            	// C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:200:3: (m= argument )*
            	do 
            	{
            	    int alt12 = 2;
            	    int LA12_0 = input.LA(1);

            	    // Only NAMEDARGUMENT children count as arguments. A plain value child does not
            	    // fit this shape.
            	    if ( (LA12_0 == NAMEDARGUMENT) )
            	    {
            	        alt12 = 1;
            	    }


            	    switch (alt12) 
            		{
            			case 1 :
            			    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:200:4: m= argument
            			    {
            			    	PushFollow(FOLLOW_argument_in_operation1047);
            			    	p = argument();
            			    	state._fsp--;



            			    	// Arguments are added in tree order, and nulls from failed
            			    	// arguments are kept.
            			    	i.Arguments.Add(p); 

            			    }
            			    break;

            			default:
            			    goto loop12;
            	    }
            	} while (true);

            	// UP closes OPERATION. Any other kind of child stops the loop and fails here.
            	loop12:
            		Match(input, TokenTypes.Up, null); 

            }

        }
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input,re);
        }
        finally 
    	{
        }
        return i;
    }
    // $ANTLR end "operation"



    // $ANTLR start "block"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:203:1: block returns [ValteMex.ConfigManagement.Core.Tasks.AST.BlockStatement i] : statements ;
    public ValteMex.ConfigManagement.Core.Tasks.AST.BlockStatement block() // throws RecognitionException [1]
    {   
        ValteMex.ConfigManagement.Core.Tasks.AST.BlockStatement i = null;

        System.Collections.Generic.List<ValteMex.ConfigManagement.Core.Tasks.AST.Statement> m = default(System.Collections.Generic.List<ValteMex.ConfigManagement.Core.Tasks.AST.Statement>);


        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:204:2: ( statements )
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:204:4: statements
            {
            	PushFollow(FOLLOW_statements_in_block1068);
            	// statements() matches the STATEMENTS node itself, which statement() saw by
            	// lookahead but did not consume.
            	m = statements();
            	state._fsp--;

            	// A nested STATEMENTS node becomes a block. An empty one gives a block with an
            	// empty list.
            	i = new ValteMex.ConfigManagement.Core.Tasks.AST.BlockStatement(m);

            }

        }
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input,re);
        }
        finally 
    	{
        }
        return i;
    }
    // $ANTLR end "block"



    // $ANTLR start "native"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:208:1: native returns [ValteMex.ConfigManagement.Core.Tasks.AST.NativeStatement i] : NATIVE_BLOCK ;
    public ValteMex.ConfigManagement.Core.Tasks.AST.NativeStatement native() // throws RecognitionException [1]
    {   
        ValteMex.ConfigManagement.Core.Tasks.AST.NativeStatement i = null;

        CommonTree m = null;

        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:209:2: ( NATIVE_BLOCK )
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:209:4: NATIVE_BLOCK
            {
            	// NATIVE_BLOCK is matched as a leaf, so no DOWN or UP markers are expected.
            	m = (CommonTree)Match(input,NATIVE_BLOCK,FOLLOW_NATIVE_BLOCK_in_native1087); 
            	// The native command block is passed on as its token text without change.
            	i = new ValteMex.ConfigManagement.Core.Tasks.AST.NativeStatement((m != null ? m.Text : null));

            }

        }
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input,re);
        }
        finally 
    	{
        }
        return i;
    }
    // $ANTLR end "native"



    // $ANTLR start "conditional"
    // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:212:1: conditional returns [ValteMex.ConfigManagement.Core.Tasks.AST.ConditionalStatement i] : ^( IF expression s1= statement (s2= statement )? ) ;
    public ValteMex.ConfigManagement.Core.Tasks.AST.ConditionalStatement conditional() // throws RecognitionException [1]
    {   
        ValteMex.ConfigManagement.Core.Tasks.AST.ConditionalStatement i = null;

        // m is the then branch, n the optional else branch, and p the condition.
        ValteMex.ConfigManagement.Core.Tasks.AST.Statement m = default(ValteMex.ConfigManagement.Core.Tasks.AST.Statement);

        ValteMex.ConfigManagement.Core.Tasks.AST.Statement n = default(ValteMex.ConfigManagement.Core.Tasks.AST.Statement);

        ValteMex.ConfigManagement.Core.Tasks.AST.Expression p = default(ValteMex.ConfigManagement.Core.Tasks.AST.Expression);


        try 
    	{
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:213:2: ( ^( IF expression s1= statement (s2= statement )? ) )
            // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:213:4: ^( IF expression s1= statement (s2= statement )? )
            {
            	// The shape is IF(condition, then, else?).
            	Match(input,IF,FOLLOW_IF_in_conditional1107); 

            	Match(input, TokenTypes.Down, null); 
            	PushFollow(FOLLOW_expression_in_conditional1109);
            	// The condition can be any expression. No check that it yields a boolean is made
            	// here.
            	p = expression();
            	state._fsp--;

            	PushFollow(FOLLOW_statement_in_conditional1113);
            	// The then branch is required and is walked without a prior start-set check.
            	m = statement();
            	state._fsp--;

            	// C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:213:35: (s2= statement )?
            	int alt13 = 2;
            	int LA13_0 = input.LA(1);

            	// This is the same statement-start set used in statements(). A second statement
            	// child is the else branch; without one, n stays null.
            	if ( (LA13_0 == FOREACH || LA13_0 == EQUALS || LA13_0 == IF || LA13_0 == FOR || (LA13_0 >= INT && LA13_0 <= STATEMENTS) || LA13_0 == OPERATION || LA13_0 == IDENT || LA13_0 == NATIVE_BLOCK || (LA13_0 >= T__54 && LA13_0 <= T__55)) )
            	{
            	    alt13 = 1;
            	}
            	switch (alt13) 
            	{
            	    case 1 :
            	        // C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasksWalker.g:213:36: s2= statement
            	        {
            	        	PushFollow(FOLLOW_statement_in_conditional1117);
            	        	// For IF(c, s1, s2), s2 is consumed here as the else branch.
            	        	n = statement();
            	        	state._fsp--;


            	        }
            	        break;

            	}

            	// UP must follow, so a third statement child after the else fails here.
            	Match(input, TokenTypes.Up, null);
            	// The else branch argument is null when there is no else.
            	i = new ValteMex.ConfigManagement.Core.Tasks.AST.ConditionalStatement(p, m, n);

            }

        }
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input,re);
        }
        finally 
    	{
        }
        return i;
    }
    // $ANTLR end "conditional"

    private void InitializeCyclicDFAs()
    {
    }

 

    /// <summary>
    /// These follow sets hold the token types that may come after each matched element. Error
    /// recovery uses them, and they must change whenever token types or rule shapes change.
    /// </summary>
    public static readonly BitSet FOLLOW_argumentSpecs_in_task55 = new BitSet(new ulong[]{0x0000000001000000UL});
    /// <summary>
    /// This is pushed by task() right before statements() and stays on the follow stack for the
    /// whole of that call.
    /// </summary>
    public static readonly BitSet FOLLOW_statements_in_task57 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// Sets for single nodes, such as this one after SCRIPT, are passed straight to Match. They are
    /// consulted only when that one match goes wrong.
    /// </summary>
    public static readonly BitSet FOLLOW_SCRIPT_in_argumentSpecs80 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_argumentSpec_in_argumentSpecs83 = new BitSet(new ulong[]{0x0000000040C00008UL});
    public static readonly BitSet FOLLOW_typename_in_argumentSpec105 = new BitSet(new ulong[]{0x0000000040000000UL});
    public static readonly BitSet FOLLOW_variable_in_argumentSpec107 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_typename_in_argumentSpec118 = new BitSet(new ulong[]{0x0000000000008000UL});
    public static readonly BitSet FOLLOW_LIST_in_argumentSpec120 = new BitSet(new ulong[]{0x0000000040000000UL});
    public static readonly BitSet FOLLOW_variable_in_argumentSpec122 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_argumentSpec_in_argumentStatement144 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_IDENT_in_typename165 = new BitSet(new ulong[]{0x0000000080000000UL});
    public static readonly BitSet FOLLOW_ENTITYIDENT_in_typename169 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_INT_in_typename181 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_STRING_in_typename190 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_STATEMENTS_in_statements213 = new BitSet(new ulong[]{0x0000000000000004UL});
    /// <summary>
    /// This value recurs wherever a statement may come next: after each statement in statements(),
    /// after the collection in loop(), after the increment in forLoop(), and after the condition
    /// and the then branch in conditional().
    /// </summary>
    public static readonly BitSet FOLLOW_statement_in_statements216 = new BitSet(new ulong[]{0x00C0000851C12248UL});
    public static readonly BitSet FOLLOW_loop_in_statement236 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_assignment_in_statement245 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_operation_in_statement252 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_block_in_statement259 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_native_in_statement268 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_conditional_in_statement276 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_forLoop_in_statement283 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_argumentStatement_in_statement290 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_EQUALS_in_assignment310 = new BitSet(new ulong[]{0x0000000000000004UL});
    /// <summary>
    /// This two-word value appears after every element that a value expression follows, such as
    /// each target in assignment() and each left operand in expression().
    /// </summary>
    public static readonly BitSet FOLLOW_variable_in_assignment312 = new BitSet(new ulong[]{0xFE0000074A1E0020UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_expression_in_assignment314 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_EQUALS_in_assignment324 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_argumentStatement_in_assignment326 = new BitSet(new ulong[]{0xFE0000074A1E0020UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_expression_in_assignment328 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_EQUALS_in_assignment339 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_propertyExpression_in_assignment341 = new BitSet(new ulong[]{0xFE0000074A1E0020UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_expression_in_assignment343 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_54_in_assignment354 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_variableExpression_in_assignment356 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_55_in_assignment367 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_variableExpression_in_assignment369 = new BitSet(new ulong[]{0x0000000000000008UL});
    /// <summary>
    /// This is paired with the single Match in variable().
    /// </summary>
    public static readonly BitSet FOLLOW_IDENT_in_variable387 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_expression_in_expressionStartRuleExpression401 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_PLUS_in_expression419 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_expression_in_expression423 = new BitSet(new ulong[]{0xFE0000074A1E0020UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_expression_in_expression427 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_MINUS_in_expression437 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_expression_in_expression441 = new BitSet(new ulong[]{0xFE0000074A1E0020UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_expression_in_expression445 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_MULT_in_expression456 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_expression_in_expression460 = new BitSet(new ulong[]{0xFE0000074A1E0020UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_expression_in_expression464 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_DIV_in_expression474 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_expression_in_expression478 = new BitSet(new ulong[]{0xFE0000074A1E0020UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_expression_in_expression482 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_propertyExpression_in_expression493 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_createExpression_in_expression500 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_literalExpression_in_expression509 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_variableExpression_in_expression516 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_functionCallExpression_in_expression523 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_57_in_expression531 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_expression_in_expression535 = new BitSet(new ulong[]{0xFE0000074A1E0020UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_expression_in_expression539 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_60_in_expression550 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_expression_in_expression554 = new BitSet(new ulong[]{0xFE0000074A1E0020UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_expression_in_expression558 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_58_in_expression570 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_expression_in_expression574 = new BitSet(new ulong[]{0xFE0000074A1E0020UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_expression_in_expression578 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_61_in_expression589 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_expression_in_expression593 = new BitSet(new ulong[]{0xFE0000074A1E0020UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_expression_in_expression597 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_59_in_expression608 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_expression_in_expression612 = new BitSet(new ulong[]{0xFE0000074A1E0020UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_expression_in_expression616 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_62_in_expression627 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_expression_in_expression631 = new BitSet(new ulong[]{0xFE0000074A1E0020UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_expression_in_expression635 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_67_in_expression647 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_expression_in_expression651 = new BitSet(new ulong[]{0xFE0000074A1E0020UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_expression_in_expression655 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_68_in_expression666 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_expression_in_expression670 = new BitSet(new ulong[]{0xFE0000074A1E0020UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_expression_in_expression674 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_65_in_expression685 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_expression_in_expression689 = new BitSet(new ulong[]{0xFE0000074A1E0020UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_expression_in_expression693 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_64_in_expression704 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_expression_in_expression708 = new BitSet(new ulong[]{0xFE0000074A1E0020UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_expression_in_expression712 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_63_in_expression723 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_expression_in_expression727 = new BitSet(new ulong[]{0xFE0000074A1E0020UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_expression_in_expression731 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_66_in_expression742 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_expression_in_expression746 = new BitSet(new ulong[]{0xFE0000074A1E0020UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_expression_in_expression750 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_QUOTED_STRING_in_literalExpression770 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_NUM_INT_in_literalExpression777 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_NUM_FLOAT_in_literalExpression784 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_PROPERTY_in_propertyExpression802 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_variable_in_propertyExpression804 = new BitSet(new ulong[]{0x0000000080000000UL});
    public static readonly BitSet FOLLOW_ENTITYIDENT_in_propertyExpression806 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_variable_in_variableExpression826 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_FUNCTION_in_functionCallExpression846 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_IDENT_in_functionCallExpression848 = new BitSet(new ulong[]{0xFE0000074A1E0028UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_expression_in_functionCallExpression855 = new BitSet(new ulong[]{0xFE0000074A1E0028UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_CREATE_in_createExpression876 = new BitSet(new ulong[]{0x0000000000000004UL});
    /// <summary>
    /// The same value is used after the typename and each argument in createExpression(), and after
    /// the operation name and each argument in operation().
    /// </summary>
    public static readonly BitSet FOLLOW_typename_in_createExpression879 = new BitSet(new ulong[]{0x0000000004000208UL});
    public static readonly BitSet FOLLOW_argument_in_createExpression889 = new BitSet(new ulong[]{0x0000000004000208UL});
    public static readonly BitSet FOLLOW_propertyAssignment_in_createExpression900 = new BitSet(new ulong[]{0x0000000000000208UL});
    public static readonly BitSet FOLLOW_NAMEDARGUMENT_in_argument922 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_IDENT_in_argument924 = new BitSet(new ulong[]{0xFE0000074A1E0028UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_expression_in_argument926 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_EQUALS_in_propertyAssignment947 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_IDENT_in_propertyAssignment949 = new BitSet(new ulong[]{0xFE0000074A1E0028UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_expression_in_propertyAssignment951 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_FOREACH_in_loop972 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_variable_in_loop974 = new BitSet(new ulong[]{0xFE0000074A1E0028UL,0x000000000000001FUL});
    public static readonly BitSet FOLLOW_expression_in_loop976 = new BitSet(new ulong[]{0x00C0000851C12248UL});
    public static readonly BitSet FOLLOW_statement_in_loop978 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_FOR_in_forLoop999 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_assignment_in_forLoop1003 = new BitSet(new ulong[]{0xFE0000074A1E0028UL,0x000000000000001FUL});
    /// <summary>
    /// Used between the condition and the increment in forLoop().
    /// </summary>
    public static readonly BitSet FOLLOW_expression_in_forLoop1007 = new BitSet(new ulong[]{0x00C0000000000200UL});
    public static readonly BitSet FOLLOW_assignment_in_forLoop1011 = new BitSet(new ulong[]{0x00C0000851C12248UL});
    public static readonly BitSet FOLLOW_statement_in_forLoop1013 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_OPERATION_in_operation1034 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_variable_in_operation1036 = new BitSet(new ulong[]{0x0000000040000000UL});
    public static readonly BitSet FOLLOW_IDENT_in_operation1038 = new BitSet(new ulong[]{0x0000000004000208UL});
    public static readonly BitSet FOLLOW_argument_in_operation1047 = new BitSet(new ulong[]{0x0000000004000208UL});
    public static readonly BitSet FOLLOW_statements_in_block1068 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// Used with the Match on NATIVE_BLOCK in native().
    /// </summary>
    public static readonly BitSet FOLLOW_NATIVE_BLOCK_in_native1087 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_IF_in_conditional1107 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_expression_in_conditional1109 = new BitSet(new ulong[]{0x00C0000851C12248UL});
    public static readonly BitSet FOLLOW_statement_in_conditional1113 = new BitSet(new ulong[]{0x00C0000851C12248UL});
    /// <summary>
    /// Follows the optional else branch in conditional().
    /// </summary>
    public static readonly BitSet FOLLOW_statement_in_conditional1117 = new BitSet(new ulong[]{0x0000000000000008UL});

}
}
