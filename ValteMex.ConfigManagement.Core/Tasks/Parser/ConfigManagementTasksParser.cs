/*
 * Parses a script, made of a typed argument header and a brace-enclosed body, into an ANTLR 3
 * syntax tree. Each grammar rule has one public method that returns a scope object carrying the
 * rule's tree and its first and last tokens. Control runs from task through progblock,
 * argumentSpecs and statements into statement, whose form DFA5.Predict chooses. Expressions
 * descend by precedence from comparison operators through plus and minus and then times and divide
 * down to atoms. A stack of progblock scopes holds one symbol list for the whole body;
 * declarations fill it and plain assignments must find their variable in it. Each rule's catch
 * turns a RecognitionException into a plain Exception carrying line and column.
 */
#pragma warning disable 168, 219
#pragma warning disable 162

using System.Linq;
using System;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= System.Collections.Stack;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;


using Antlr.Runtime.Tree;
using ITree 		= Antlr.Runtime.Tree.ITree;

using System.Collections.Generic;

namespace ValteMex.ConfigManagement.Core.Tasks.Parser
{
public class ConfigManagementTasksParser : Antlr.Runtime.Parser 
{
    /// <summary>
    /// Display names are indexed by token type, so entry 50 is '{', 52 is '(' and 56 is '@'.
    /// Entries 0 to 3 are ANTLR's reserved types. The constants below must stay in step with these
    /// positions. Every catch block passes this array to GetErrorMessage so that messages name
    /// tokens instead of giving numbers.
    /// </summary>
    public static readonly string[] tokenNames = new string[] 
	{
		"<invalid>", "<EOR>", "<DOWN>", "<UP>", "SCRIPT", "CREATE", "FOREACH", 
		"IN", "DOT", "EQUALS", "COLON", "SEMI", "COMMA", "IF", "ELSE", "LIST", 
		"FOR", "MULT", "DIV", "PLUS", "MINUS", "NATIVECMD", "INT", "STRING", 
		"STATEMENTS", "PROPERTY", "NAMEDARGUMENT", "FUNCTION", "OPERATION", 
		"SCRIPT_START", "IDENT", "ENTITYIDENT", "QUOTED_STRING", "NUM_INT", 
		"NUM_FLOAT", "NATIVE_BLOCK", "WS", "ID_START_LETTER", "ID_LETTER", 
		"DIGIT", "LiteralText", "NativeChunk", "SingleLineWS", "SingleNativeStart", 
		"SingleLineNativeChunk", "NEWLINE", "NativeChip", "Nativefrag", "MULTI_COMMENT", 
		"SINGLE_COMMENT", "'{'", "'}'", "'('", "')'", "'++'", "'--'", "'@'", 
		"'contains'", "'startswith'", "'endswith'", "'containsexact'", "'startswithexact'", 
		"'endswithexact'", "'<='", "'>='", "'=='", "'!='", "'<'", "'>'"
	};

    public const int EOF=-1;
    /// <summary>
    /// Imaginary type. In this class it appears only as the root node that functionCallExpression's
    /// rewrite creates, with the text "FUNCTION".
    /// </summary>
    public const int FUNCTION=27;
    /// <summary>
    /// The T__ constants are the quoted literal tokens 50 to 68. The rule methods match them by
    /// bare number (50 for '{', 53 for ')', 56 for '@' and so on), and only DFA5.Predict refers to
    /// two of them by name. Renumbering therefore means updating both the numeric literals in the
    /// rules and this table.
    /// </summary>
    public const int T__68=68;
    public const int T__66=66;
    public const int T__67=67;
    public const int T__64=64;
    public const int T__65=65;
    public const int T__62=62;
    public const int T__63=63;
    public const int MULTI_COMMENT=48;
    public const int FOR=16;
    public const int EQUALS=9;
    public const int T__61=61;
    public const int T__60=60;
    public const int IF=13;
    public const int T__55=55;
    public const int T__56=56;
    /// <summary>
    /// This is '@', which starts every variable reference. Statement prediction treats it as the
    /// start of an assignment, and atom looks two tokens past it to tell a property read from a
    /// plain variable.
    /// </summary>
    public const int T__57=57;
    public const int SingleLineWS=42;
    public const int T__58=58;
    public const int CREATE=5;
    public const int T__51=51;
    public const int T__52=52;
    /// <summary>
    /// Separates the loop variable from the collection expression in foreach. It is matched and
    /// then left out of the FOREACH tree.
    /// </summary>
    public const int IN=7;
    public const int T__53=53;
    public const int T__54=54;
    public const int COMMA=12;
    public const int T__59=59;
    public const int IDENT=30;
    public const int Nativefrag=47;
    /// <summary>
    /// QUOTED_STRING, NUM_INT and NUM_FLOAT are numbered 32 to 34 so that atom and
    /// literalExpression can test all three literal kinds with one range check. Keep them adjacent.
    /// </summary>
    public const int QUOTED_STRING=32;
    /// <summary>
    /// PLUS and MINUS (19, 20) and MULT and DIV (17, 18) are tested as ranges in mathExpression and
    /// multExpression, so each pair must stay adjacent.
    /// </summary>
    public const int PLUS=19;
    public const int SINGLE_COMMENT=49;
    /// <summary>
    /// argumentSpecs requires this token first. A script that does not begin with it fails before
    /// any argument is read.
    /// </summary>
    public const int SCRIPT_START=29;
    public const int DIGIT=39;
    public const int DOT=8;
    public const int T__50=50;
    /// <summary>
    /// Imaginary root that argumentSpecs creates to hold every argument declaration of the header
    /// as its children.
    /// </summary>
    public const int SCRIPT=4;
    public const int ID_START_LETTER=37;
    public const int ENTITYIDENT=31;
    /// <summary>
    /// A single token that native turns into one node. Statement lookahead treats it as a statement
    /// start.
    /// </summary>
    public const int NATIVE_BLOCK=35;
    public const int ID_LETTER=38;
    /// <summary>
    /// Root of each 'name = expression' pair inside CREATE and OPERATION calls. This keeps such
    /// pairs apart from property settings, which are rooted at EQUALS.
    /// </summary>
    public const int NAMEDARGUMENT=26;
    public const int ELSE=14;
    public const int NATIVECMD=21;
    /// <summary>
    /// INT and STRING are adjacent (22, 23) because statements and assignment test them together as
    /// a range when spotting the start of a declaration.
    /// </summary>
    public const int INT=22;
    public const int MULT=17;
    public const int MINUS=20;
    /// <summary>
    /// Marker between a type and a variable in a declaration. Unlike braces and commas, it is kept
    /// as a node, sitting between the type nodes and the name.
    /// </summary>
    public const int LIST=15;
    public const int SEMI=11;
    public const int NativeChunk=41;
    public const int COLON=10;
    public const int WS=36;
    public const int LiteralText=40;
    public const int NEWLINE=45;
    /// <summary>
    /// Imaginary root of a property access, built by propertyExpression as (PROPERTY name
    /// ENTITYIDENT).
    /// </summary>
    public const int PROPERTY=25;
    public const int NativeChip=46;
    public const int NUM_INT=33;
    /// <summary>
    /// Imaginary root that statements builds for each body or braced block, even when it has no
    /// children.
    /// </summary>
    public const int STATEMENTS=24;
    public const int SingleNativeStart=43;
    public const int FOREACH=6;
    public const int NUM_FLOAT=34;
    public const int DIV=18;
    public const int SingleLineNativeChunk=44;
    /// <summary>
    /// Matched from the input as the first token of an operation statement, and reused as that
    /// statement's tree root.
    /// </summary>
    public const int OPERATION=28;
    public const int STRING=23;

	/// <summary>
	/// Convenience constructor. It gives the parser its own fresh RecognizerSharedState, which
	/// holds the follow stack and the error flags used by every rule.
	/// </summary>
	public ConfigManagementTasksParser(ITokenStream input)
		: this(input, new RecognizerSharedState()) {
	}
	

    
    /// <summary>
    /// Builds every node; CommonTreeAdaptor yields CommonTree nodes. Each rule reads this field
    /// while it runs, so a replacement takes effect for rules called after it is set.
    /// </summary>
    protected ITreeAdaptor adaptor = new CommonTreeAdaptor();

    /// <summary>
    /// Lets a caller supply a different adaptor. Set it before calling a rule so that a whole tree
    /// comes from one adaptor.
    /// </summary>
    public ITreeAdaptor TreeAdaptor
    {
        get { return this.adaptor; }
        set { this.adaptor = value; }
    }

    /// <summary>
    /// Non-generic stack of progblock_scope objects, hence the cast on every Peek. progblock pushes
    /// one entry per call and pops it in finally. While parsing outside progblock, for example
    /// through expressionStartRule, the stack stays empty.
    /// </summary>
    protected Stack progblock_stack = new Stack();


    /// <summary>
    /// Main constructor. The shared state may be passed in so that several recognizers can use one.
    /// InitializeCyclicDFAs must run here, because statement() calls dfa5.Predict and would fail on
    /// a null dfa5.
    /// </summary>
    public ConfigManagementTasksParser(ITokenStream input, RecognizerSharedState state)
		: base(input, state) {
		InitializeCyclicDFAs();
		
    }
    

    /// <summary>
    /// Exposes the same tokenNames array that the catch blocks use for messages.
    /// </summary>
    public override string[] TokenNames { get { return ConfigManagementTasksParser.tokenNames; } }
    /// <summary>
    /// Fixed source name reported through the base recognizer. Parsing does not depend on it.
    /// </summary>
    public override string GrammarFileName { get { return "C:\\Dev\\Main\\Platform\\ValteMex.Extensibility.Framework\\ValteMex.ConfigManagement.Core\\Tasks\\Grammar\\ConfigManagementTasks.g"; } }


    /// <summary>
    /// Match calls this when the current token is not the expected one. Throwing here, instead of
    /// trying single-token insertion or deletion, means the first mismatch ends the parse. The
    /// surrounding rule's catch then adds the line and column.
    /// </summary>
    protected override object RecoverFromMismatchedToken(IIntStream input, int ttype, BitSet follow)
    {
        throw new MismatchedTokenException(ttype, input);
    }



    /// <summary>
    /// Result of task. Start and Stop (inherited) bound the rule's tokens, and Tree holds the built
    /// tree. Every other *_return class in this parser has this same shape, one per rule.
    /// </summary>
    public class task_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "task"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:51:1: task : progblock ;
    public ConfigManagementTasksParser.task_return task()
    {   
        // Entry rule. The returned tree is a nil root with two children: the SCRIPT node of the
        // header and the STATEMENTS node of the body, because progblock returns a two-item list.
        // Parsing stops after the body's closing brace. No EOF is matched, so tokens after it are
        // neither read nor rejected.
        ConfigManagementTasksParser.task_return retval = new ConfigManagementTasksParser.task_return();
        // Taken before anything is consumed, so Start is the rule's first token. Together with
        // Stop below, it gives the token range that SetTokenBoundaries stores on the tree.
        retval.Start = input.LT(1);
        object root_0 = null;

        ConfigManagementTasksParser.progblock_return progblock1 = default(ConfigManagementTasksParser.progblock_return);



        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:52:4: progblock
		    {
		    	// A nil node is a list holder: children added to it form a flat list.
		    	// RulePostProcessing later unwraps it if it holds exactly one child.
		    	root_0 = (object)adaptor.Nil();

		    	// PushFollow records what may follow the nested call, and the state._fsp-- right
		    	// after the call pops it again. Every nested rule call in this class is wrapped in
		    	// this pair; dropping either half leaves the follow stack unbalanced.
		    	PushFollow(FOLLOW_progblock_in_task278);
		    	progblock1 = progblock();
		    	state._fsp--;
		    	// Adding a nil-rooted list adds its children one by one. That is how progblock's
		    	// two items become two children here.
		    	adaptor.AddChild(root_0, progblock1.Tree);

		    }

		    // LT(-1) is the last token consumed, which here is the closing '}' of the body.
		    retval.Stop = input.LT(-1);

		    // A nil root with exactly one child is replaced by that child, and one with no
		    // children by null. With two or more children it stays a nil list, as it does here.
		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    // Stores the Start-to-Stop token index range on the result tree, so later stages can
		    // map a node back to its source span.
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {
        	
        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        // Reached only when the whole rule matched; every failure path above throws.
        return retval;
    }
    // $ANTLR end "task"

    protected class progblock_scope {
        /// <summary>
        /// Variables declared so far, each stored as the source text of its tokens from '@' through
        /// the name. argumentSpec adds to this list and throws on a repeat. The plain form of
        /// assignment throws when its target is missing. Blocks push no new scope, so one list
        /// covers the header and the whole body, nested blocks included.
        /// </summary>
        protected internal List<string> symbols;
    }


    public class progblock_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "progblock"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:54:1: progblock : argumentSpecs '{' ( statements ) '}' ;
    public ConfigManagementTasksParser.progblock_return progblock()
    {   
        // Pushed first and popped in the finally block, so the stack stays balanced when a parse
        // error or a duplicate-variable exception escapes. argumentSpec and assignment reach the
        // scope through Peek, which throws InvalidOperationException on an empty Stack.
        // Declarations and checked assignments can therefore be parsed only inside progblock.
        progblock_stack.Push(new progblock_scope());
        ConfigManagementTasksParser.progblock_return retval = new ConfigManagementTasksParser.progblock_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        IToken char_literal3 = null;
        IToken char_literal5 = null;
        ConfigManagementTasksParser.argumentSpecs_return argumentSpecs2 = default(ConfigManagementTasksParser.argumentSpecs_return);

        ConfigManagementTasksParser.statements_return statements4 = default(ConfigManagementTasksParser.statements_return);


        object char_literal3_tree=null;
        object char_literal5_tree=null;


        		((progblock_scope)progblock_stack.Peek()).symbols = new List<string>();
        		
        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:56:5: argumentSpecs '{' ( statements ) '}'
		    {
		    	// The header and body trees are collected as siblings. RulePostProcessing keeps
		    	// them as a two-item list because there is more than one.
		    	root_0 = (object)adaptor.Nil();

		    	// The header is parsed before the body, so argument names are already in the
		    	// symbol list when the first body assignment is checked against it.
		    	PushFollow(FOLLOW_argumentSpecs_in_progblock299);
		    	argumentSpecs2 = argumentSpecs();
		    	state._fsp--;
		    	adaptor.AddChild(root_0, argumentSpecs2.Tree);
		    	// Type 50 is '{'. The braces are matched but left out of the tree, since the
		    	// STATEMENTS node already marks the body.
		    	char_literal3=(IToken)Match(input,50,FOLLOW_50_in_progblock301);
		    	PushFollow(FOLLOW_statements_in_progblock304);
		    	// statements stops at the first token that cannot start a statement; it does not
		    	// require '}' itself.
		    	statements4 = statements();
		    	state._fsp--;
		    	adaptor.AddChild(root_0, statements4.Tree);
		    	// Type 51 is '}'. If statements stopped on some other token, the mismatch surfaces
		    	// here and the message names that token.
		    	char_literal5=(IToken)Match(input,51,FOLLOW_51_in_progblock306);

		    }

		    retval.Stop = input.LT(-1);

		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {
        			
        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        finally 
    	{
        	// Runs on success and on every exception, discarding this script's symbol list.
        	progblock_stack.Pop();
        }
        
        return retval;
    }
    // $ANTLR end "progblock"


    public class argumentSpecs_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "argumentSpecs"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:60:1: argumentSpecs : SCRIPT_START ( '(' argumentSpec ( COMMA argumentSpec )* ')' ) -> ^( SCRIPT ( argumentSpec )* ) ;
    public ConfigManagementTasksParser.argumentSpecs_return argumentSpecs()
    {   
        // Parses SCRIPT_START '(' spec (',' spec)* ')' into one SCRIPT node. Each spec is a
        // rootless list, so its type, optional LIST and name become direct children: '(INT @a,
        // STRING LIST @b)' gives SCRIPT with children INT, a, STRING, LIST, b. At least one spec
        // is required; an empty '()' fails inside argumentSpec on the ')'.
        ConfigManagementTasksParser.argumentSpecs_return retval = new ConfigManagementTasksParser.argumentSpecs_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        IToken SCRIPT_START6 = null;
        IToken char_literal7 = null;
        IToken COMMA9 = null;
        IToken char_literal11 = null;
        ConfigManagementTasksParser.argumentSpec_return argumentSpec8 = default(ConfigManagementTasksParser.argumentSpec_return);

        ConfigManagementTasksParser.argumentSpec_return argumentSpec10 = default(ConfigManagementTasksParser.argumentSpec_return);


        object SCRIPT_START6_tree=null;
        object char_literal7_tree=null;
        object COMMA9_tree=null;
        object char_literal11_tree=null;
        // Rewrite streams gather matched tokens and subtrees so that the rewrite step can rebuild
        // the tree from them after matching ends.
        RewriteRuleTokenStream stream_SCRIPT_START = new RewriteRuleTokenStream(adaptor,"token SCRIPT_START");
        RewriteRuleTokenStream stream_COMMA = new RewriteRuleTokenStream(adaptor,"token COMMA");
        RewriteRuleTokenStream stream_52 = new RewriteRuleTokenStream(adaptor,"token 52");
        RewriteRuleTokenStream stream_53 = new RewriteRuleTokenStream(adaptor,"token 53");
        RewriteRuleSubtreeStream stream_argumentSpec = new RewriteRuleSubtreeStream(adaptor,"rule argumentSpec");
        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:61:4: SCRIPT_START ( '(' argumentSpec ( COMMA argumentSpec )* ')' )
		    {
		    	// SCRIPT_START must be the very first token. A mismatch here throws through
		    	// RecoverFromMismatchedToken before anything is consumed.
		    	SCRIPT_START6=(IToken)Match(input,SCRIPT_START,FOLLOW_SCRIPT_START_in_argumentSpecs318); 
		    	stream_SCRIPT_START.Add(SCRIPT_START6);
		    	// Type 52 is '('.
		    	char_literal7=(IToken)Match(input,52,FOLLOW_52_in_argumentSpecs320); 
		    	stream_52.Add(char_literal7);
		    	PushFollow(FOLLOW_argumentSpec_in_argumentSpecs322);
		    	argumentSpec8 = argumentSpec();
		    	state._fsp--;
		    	// Each spec's tree goes into the stream rather than into the tree, in source
		    	// order, for the SCRIPT rewrite below.
		    	stream_argumentSpec.Add(argumentSpec8.Tree);
		    	// .\\Tasks\\Grammar\\ConfigManagementTasks.g:62:21: ( COMMA argumentSpec )*
		    	while (true)
		    	{
		    	    int alt14 = 2;
		    	    int LA14_0 = input.LA(1);

		    	    // A comma means another spec follows. Any other token ends the list and must
		    	    // then be ')'. 'INT @a STRING @b' therefore fails at the ')' match, with
		    	    // STRING as the offending token.
		    	    if ( (LA14_0 == COMMA) )
		    	    {
		    	        alt14 = 1;
		    	    }

		    	    if ( alt14 != 1 )
		    	    {
		    	        break;
		    	    }

		    	    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:62:22: COMMA argumentSpec
		    	    COMMA9=(IToken)Match(input,COMMA,FOLLOW_COMMA_in_argumentSpecs325); 
		    	    stream_COMMA.Add(COMMA9);
		    	    PushFollow(FOLLOW_argumentSpec_in_argumentSpecs327);
		    	    argumentSpec10 = argumentSpec();
		    	    state._fsp--;
		    	    stream_argumentSpec.Add(argumentSpec10.Tree);
		    	}

		    	// Type 53 is ')'.
		    	char_literal11=(IToken)Match(input,53,FOLLOW_53_in_argumentSpecs331); 
		    	stream_53.Add(char_literal11);


		    	// AST REWRITE
		    	// elements:          argumentSpec
		    	// rule labels:       retval
		    	retval.Tree = root_0;
		    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

		    	// root_0 restarts as an empty list. From here on, the tree is rebuilt only from
		    	// what the streams hold.
		    	root_0 = (object)adaptor.Nil();
		    	// 62:49: -> ^( SCRIPT ( argumentSpec )* )
		    	{
		    	    object root_1 = (object)adaptor.Nil();
		    	    // Create makes an imaginary SCRIPT token with no input position, and
		    	    // BecomeRoot puts it above the list being built.
		    	    root_1 = (object)adaptor.BecomeRoot(adaptor.Create(SCRIPT, "SCRIPT"), root_1);

		    	    // Drains every collected spec in order. A spec that is a nil list contributes
		    	    // its children rather than a nested list.
		    	    while ( stream_argumentSpec.HasNext )
		    	    {
		    	        adaptor.AddChild(root_1, stream_argumentSpec.NextTree());

		    	    }
		    	    // Reset rewinds the stream so that a second reference to the element in the
		    	    // same rewrite could read it again.
		    	    stream_argumentSpec.Reset();

		    	    adaptor.AddChild(root_0, root_1);
		    	}

		    	retval.Tree = root_0;retval.Tree = root_0;
		    }

		    retval.Stop = input.LT(-1);

		    // With only the SCRIPT node under the nil root, RulePostProcessing returns that node
		    // itself.
		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {

        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "argumentSpecs"


    public class argumentSpec_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "argumentSpec"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:65:1: argumentSpec : ( typename variable -> typename variable | typename LIST variable -> typename LIST variable );
    public ConfigManagementTasksParser.argumentSpec_return argumentSpec()
    {   
        // Parses one declaration (typename, optional LIST, variable) and registers the variable in
        // the innermost progblock scope. The tree is a rootless list; for example, 'STRING LIST
        // @names' gives STRING, LIST, names. argumentStatement also calls this for declarations in
        // the body and in assignments, so all declarations share one list and one duplicate check.
        ConfigManagementTasksParser.argumentSpec_return retval = new ConfigManagementTasksParser.argumentSpec_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        IToken LIST14 = null;
        ConfigManagementTasksParser.typename_return typename12 = default(ConfigManagementTasksParser.typename_return);

        ConfigManagementTasksParser.variable_return variable13 = default(ConfigManagementTasksParser.variable_return);

        ConfigManagementTasksParser.typename_return typename15 = default(ConfigManagementTasksParser.typename_return);

        ConfigManagementTasksParser.variable_return variable16 = default(ConfigManagementTasksParser.variable_return);


        object LIST14_tree=null;

        try 
        {
        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:66:2: ( typename variable -> typename variable | typename LIST variable -> typename LIST variable )
        int alt15 = 2;
        // The choice depends on whether LIST sits right after the typename. typename is two tokens
        // for IDENT (IDENT ENTITYIDENT) and one for INT or STRING, so LIST is looked for at LA(3)
        // or LA(2). A '@' (56) in that position means a plain declaration.
        switch ( input.LA(1) ) 
        {
        case IDENT:
        	{
            int LA15_1 = input.LA(2);

            // IDENT must be followed by ENTITYIDENT to count as a type here; anything else is
            // rejected before typename runs.
            if ( (LA15_1 == ENTITYIDENT) )
            {
                int LA15_4 = input.LA(3);

                if ( (LA15_4 == 56) )
                {
                    alt15 = 1;
                }
                else if ( (LA15_4 == LIST) )
                {
                    alt15 = 2;
                }
                else 
                {
                    // The decision and state numbers in the exception identify where prediction
                    // failed; the catch below adds the source position.
                    NoViableAltException nvae_d15s4 =
                        new NoViableAltException("", 2, 4, input);

                    throw nvae_d15s4;
                }
            }
            else 
            {
                NoViableAltException nvae_d15s1 =
                    new NoViableAltException("", 2, 1, input);

                throw nvae_d15s1;
            }
            }
            break;
        case INT:
        	{
            // For INT or STRING, the token right after the type decides: '@' for a plain
            // declaration, LIST for a list declaration.
            int LA15_2 = input.LA(2);

            if ( (LA15_2 == 56) )
            {
                alt15 = 1;
            }
            else if ( (LA15_2 == LIST) )
            {
                alt15 = 2;
            }
            else 
            {
                NoViableAltException nvae_d15s2 =
                    new NoViableAltException("", 2, 2, input);

                throw nvae_d15s2;
            }
            }
            break;
        case STRING:
        	{
            int LA15_3 = input.LA(2);

            if ( (LA15_3 == 56) )
            {
                alt15 = 1;
            }
            else if ( (LA15_3 == LIST) )
            {
                alt15 = 2;
            }
            else 
            {
                NoViableAltException nvae_d15s3 =
                    new NoViableAltException("", 2, 3, input);

                throw nvae_d15s3;
            }
            }
            break;
        // Only IDENT, INT and STRING can start a declaration. This branch also rejects an empty
        // header '()' and a comma directly before ')'.
        default:
            NoViableAltException nvae_d15s0 =
                new NoViableAltException("", 2, 0, input);

            throw nvae_d15s0;
        }

        // Both branches build the tree the same way; branch 2 additionally keeps the LIST token.
        switch (alt15) 
    	{
    	    case 1:
    	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:66:4: typename variable
    	        {
    	        	root_0 = (object)adaptor.Nil();

    	        	PushFollow(FOLLOW_typename_in_argumentSpec353);
    	        	typename12 = typename();
    	        	state._fsp--;
    	        	adaptor.AddChild(root_0, typename12.Tree);
    	        	PushFollow(FOLLOW_variable_in_argumentSpec355);
    	        	variable13 = variable();
    	        	state._fsp--;
    	        	adaptor.AddChild(root_0, variable13.Tree);
    	        	// Compares the declared name's source text with earlier names. A repeat throws
    	        	// a plain Exception, which skips the RecognitionException handlers and so
    	        	// carries no line or column. The same message appears for a repeat inside the
    	        	// body, since body declarations also come through here. For example, 'INT @x'
    	        	// in the header followed later by 'STRING @x' fails.
    	        	if (((progblock_scope)progblock_stack.Peek()).symbols.Contains((variable13!=null?input.ToString((IToken)variable13.Start,(IToken)variable13.Stop):null))) 
    	        	{
    	        		throw new Exception(string.Format("Variable {0} appears more than once in the arguments", (variable13!=null?input.ToString((IToken)variable13.Start,(IToken)variable13.Stop):null)));
    	        	}
    	        	((progblock_scope)progblock_stack.Peek()).symbols.Add((variable13!=null?input.ToString((IToken)variable13.Start,(IToken)variable13.Stop):null)); 

    	        }
    	        break;
    	    case 2:
    	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:70:4: typename LIST variable
    	        {
    	        	root_0 = (object)adaptor.Nil();

    	        	PushFollow(FOLLOW_typename_in_argumentSpec363);
    	        	typename15 = typename();
    	        	state._fsp--;
    	        	adaptor.AddChild(root_0, typename15.Tree);
    	        	// LIST is kept as its own node, so consumers find the type nodes, then LIST,
    	        	// then the name.
    	        	LIST14=(IToken)Match(input,LIST,FOLLOW_LIST_in_argumentSpec365);
    	        	LIST14_tree = (object)adaptor.Create(LIST14);
    	        	adaptor.AddChild(root_0, LIST14_tree);
    	        	PushFollow(FOLLOW_variable_in_argumentSpec367);
    	        	variable16 = variable();
    	        	state._fsp--;
    	        	adaptor.AddChild(root_0, variable16.Tree);
    	        	// Only the name is stored, so 'INT @x' and 'INT LIST @x' count as the same
    	        	// variable and the second is rejected.
    	        	if (((progblock_scope)progblock_stack.Peek()).symbols.Contains((variable16!=null?input.ToString((IToken)variable16.Start,(IToken)variable16.Stop):null))) 
    	        	{
    	        		throw new Exception(string.Format("Variable {0} appears more than once in the arguments", (variable16!=null?input.ToString((IToken)variable16.Start,(IToken)variable16.Stop):null)));
    	        	}
    	        	((progblock_scope)progblock_stack.Peek()).symbols.Add((variable16!=null?input.ToString((IToken)variable16.Start,(IToken)variable16.Stop):null)); 

    	        }
    	        break;

    	}
        retval.Stop = input.LT(-1);

        retval.Tree = (object)adaptor.RulePostProcessing(root_0);
    	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {

        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "argumentSpec"


    public class argumentStatement_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "argumentStatement"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:74:1: argumentStatement : ( argumentSpec ) ;
    public ConfigManagementTasksParser.argumentStatement_return argumentStatement()
    {   
        // Lets a declaration appear as a statement and on the left of a declaring assignment. It
        // adds no node of its own, so the result is still argumentSpec's rootless list of type,
        // optional LIST and name.
        ConfigManagementTasksParser.argumentStatement_return retval = new ConfigManagementTasksParser.argumentStatement_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        ConfigManagementTasksParser.argumentSpec_return argumentSpec17 = default(ConfigManagementTasksParser.argumentSpec_return);



        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:75:4: ( argumentSpec )
		    {
		    	root_0 = (object)adaptor.Nil();

		    	// .\\Tasks\\Grammar\\ConfigManagementTasks.g:75:5: argumentSpec
		    	{
		    		PushFollow(FOLLOW_argumentSpec_in_argumentStatement382);
		    		argumentSpec17 = argumentSpec();
		    		state._fsp--;
		    		// Adding the list splices its items into this rule's root. RulePostProcessing
		    		// keeps them as a list, since a declaration always yields at least two items.
		    		adaptor.AddChild(root_0, argumentSpec17.Tree);

		    	}


		    }

		    retval.Stop = input.LT(-1);

		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {

        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "argumentStatement"


    public class typename_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "typename"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:78:1: typename : ( IDENT ENTITYIDENT -> IDENT ENTITYIDENT | INT -> INT | STRING -> STRING );
    public ConfigManagementTasksParser.typename_return typename()
    {   
        // Reads a type as IDENT ENTITYIDENT, INT or STRING, decided by the first token alone. The
        // two-token form stays a two-item list, so parents that add it get two separate children.
        // Consumers must check for IDENT to know whether the type spans one node or two.
        ConfigManagementTasksParser.typename_return retval = new ConfigManagementTasksParser.typename_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        IToken IDENT18 = null;
        IToken ENTITYIDENT19 = null;
        IToken INT20 = null;
        IToken STRING21 = null;

        object IDENT18_tree=null;
        object ENTITYIDENT19_tree=null;
        object INT20_tree=null;
        object STRING21_tree=null;

        try 
        {
        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:79:2: ( IDENT ENTITYIDENT -> IDENT ENTITYIDENT | INT -> INT | STRING -> STRING )
        int alt16 = 3;
        switch ( input.LA(1) ) 
        {
        case IDENT:
        	{
            alt16 = 1;
            }
            break;
        case INT:
        	{
            alt16 = 2;
            }
            break;
        case STRING:
        	{
            alt16 = 3;
            }
            break;
        // Any other first token fails here. createExpression reaches this without checking the
        // token first, so its bad types are reported from this point.
        default:
            NoViableAltException nvae_d16s0 =
                new NoViableAltException("", 3, 0, input);

            throw nvae_d16s0;
        }

        switch (alt16) 
    	{
    	    case 1:
    	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:79:4: IDENT ENTITYIDENT
    	        {
    	        	root_0 = (object)adaptor.Nil();

    	        	IDENT18=(IToken)Match(input,IDENT,FOLLOW_IDENT_in_typename392);
    	        	IDENT18_tree = (object)adaptor.Create(IDENT18);
    	        	adaptor.AddChild(root_0, IDENT18_tree);
    	        	// ENTITYIDENT must follow IDENT directly; otherwise Match throws through
    	        	// RecoverFromMismatchedToken.
    	        	ENTITYIDENT19=(IToken)Match(input,ENTITYIDENT,FOLLOW_ENTITYIDENT_in_typename394);
    	        	ENTITYIDENT19_tree = (object)adaptor.Create(ENTITYIDENT19);
    	        	adaptor.AddChild(root_0, ENTITYIDENT19_tree);

    	        }
    	        break;
    	    case 2:
    	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:80:4: INT
    	        {
    	        	root_0 = (object)adaptor.Nil();

    	        	INT20=(IToken)Match(input,INT,FOLLOW_INT_in_typename401);
    	        	INT20_tree = (object)adaptor.Create(INT20);
    	        	adaptor.AddChild(root_0, INT20_tree);

    	        }
    	        break;
    	    case 3:
    	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:81:4: STRING
    	        {
    	        	root_0 = (object)adaptor.Nil();

    	        	STRING21=(IToken)Match(input,STRING,FOLLOW_STRING_in_typename406);
    	        	STRING21_tree = (object)adaptor.Create(STRING21);
    	        	adaptor.AddChild(root_0, STRING21_tree);

    	        }
    	        break;

    	}
        retval.Stop = input.LT(-1);

        retval.Tree = (object)adaptor.RulePostProcessing(root_0);
    	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {

        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "typename"


    public class statements_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "statements"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:84:1: statements : ( statement )* -> ^( STATEMENTS ( statement )* ) ;
    public ConfigManagementTasksParser.statements_return statements()
    {   
        // Collects zero or more statements under one STATEMENTS node. The node is built even for
        // an empty list, so '{}' gives STATEMENTS with no children rather than null.
        ConfigManagementTasksParser.statements_return retval = new ConfigManagementTasksParser.statements_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        ConfigManagementTasksParser.statement_return statement22 = default(ConfigManagementTasksParser.statement_return);


        RewriteRuleSubtreeStream stream_statement = new RewriteRuleSubtreeStream(adaptor,"rule statement");
        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:85:4: ( statement )*
		    {
		    	while (true)
		    	{
		    	    int alt17 = 2;
		    	    int LA17_0 = input.LA(1);

		    	    // The loop continues only on a token that can start a statement: FOREACH, IF,
		    	    // FOR, INT or STRING (the 22 to 23 range), OPERATION, IDENT, NATIVE_BLOCK, '{'
		    	    // (50) or '@' (56). Any other token, including '}' and EOF, ends the list and
		    	    // is left for the caller to match.
		    	    if ( (LA17_0 == FOREACH || LA17_0 == IF || LA17_0 == FOR || (LA17_0 >= INT && LA17_0 <= STRING) || LA17_0 == OPERATION || LA17_0 == IDENT || LA17_0 == NATIVE_BLOCK || LA17_0 == 50 || LA17_0 == 56) )
		    	    {
		    	        alt17 = 1;
		    	    }

		    	    if ( alt17 != 1 )
		    	    {
		    	        break;
		    	    }

		    	    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:85:4: statement
		    	    PushFollow(FOLLOW_statement_in_statements418);
		    	    statement22 = statement();
		    	    state._fsp--;
		    	    // Each statement tree waits in the stream until the loop ends, then moves
		    	    // under STATEMENTS in source order.
		    	    stream_statement.Add(statement22.Tree);
		    	}



		    	// AST REWRITE
		    	// elements:          statement
		    	// rule labels:       retval
		    	retval.Tree = root_0;
		    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

		    	root_0 = (object)adaptor.Nil();
		    	// 85:16: -> ^( STATEMENTS ( statement )* )
		    	{
		    	    object root_1 = (object)adaptor.Nil();
		    	    // Create makes an imaginary STATEMENTS token, and BecomeRoot puts it above the
		    	    // statements added next.
		    	    root_1 = (object)adaptor.BecomeRoot(adaptor.Create(STATEMENTS, "STATEMENTS"), root_1);

		    	    while ( stream_statement.HasNext )
		    	    {
		    	        adaptor.AddChild(root_1, stream_statement.NextTree());

		    	    }
		    	    stream_statement.Reset();

		    	    adaptor.AddChild(root_0, root_1);
		    	}

		    	retval.Tree = root_0;retval.Tree = root_0;
		    }

		    retval.Stop = input.LT(-1);

		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {
        	
        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "statements"


    public class statement_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "statement"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:87:1: statement : ( loop | assignment | operation | block | native | conditional | forLoop | argumentStatement );
    public ConfigManagementTasksParser.statement_return statement()
    {   
        // Parses one statement and returns the chosen form's tree unchanged, adding no node.
        // DFA5.Predict picks the form. Its alternative numbers follow the order loop, assignment,
        // operation, block, native, conditional, forLoop, argumentStatement.
        ConfigManagementTasksParser.statement_return retval = new ConfigManagementTasksParser.statement_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        ConfigManagementTasksParser.loop_return loop23 = default(ConfigManagementTasksParser.loop_return);

        ConfigManagementTasksParser.assignment_return assignment24 = default(ConfigManagementTasksParser.assignment_return);

        ConfigManagementTasksParser.operation_return operation25 = default(ConfigManagementTasksParser.operation_return);

        ConfigManagementTasksParser.block_return block26 = default(ConfigManagementTasksParser.block_return);

        ConfigManagementTasksParser.native_return @native27 = default(ConfigManagementTasksParser.native_return);

        ConfigManagementTasksParser.conditional_return conditional28 = default(ConfigManagementTasksParser.conditional_return);

        ConfigManagementTasksParser.forLoop_return forLoop29 = default(ConfigManagementTasksParser.forLoop_return);

        ConfigManagementTasksParser.argumentStatement_return argumentStatement30 = default(ConfigManagementTasksParser.argumentStatement_return);



        try 
    	{
            int alt18 = 8;
            // Predict only looks ahead and consumes nothing. A token that starts no form makes it
            // raise the error here, inside the try, so the error gets a position like any other.
            alt18 = dfa5.Predict(input);

            switch (alt18) 
        	{
        	    case 1:
        	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:88:2: loop
        	        {
        	        	root_0 = (object)adaptor.Nil();

        	        	PushFollow(FOLLOW_loop_in_statement439);
        	        	loop23 = loop();
        	        	state._fsp--;
        	        	adaptor.AddChild(root_0, loop23.Tree);

        	        }
        	        break;
        	    // Chosen when the statement begins with '@', or when a declaration has '=' after
        	    // its variable.
        	    case 2:
        	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:89:4: assignment
        	        {
        	        	root_0 = (object)adaptor.Nil();

        	        	PushFollow(FOLLOW_assignment_in_statement444);
        	        	assignment24 = assignment();
        	        	state._fsp--;
        	        	adaptor.AddChild(root_0, assignment24.Tree);

        	        }
        	        break;
        	    case 3:
        	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:90:4: operation
        	        {
        	        	root_0 = (object)adaptor.Nil();

        	        	PushFollow(FOLLOW_operation_in_statement449);
        	        	operation25 = operation();
        	        	state._fsp--;
        	        	adaptor.AddChild(root_0, operation25.Tree);

        	        }
        	        break;
        	    case 4:
        	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:91:4: block
        	        {
        	        	// A nested block contributes its STATEMENTS node as this statement's tree;
        	        	// it gets no scope of its own.
        	        	root_0 = (object)adaptor.Nil();

        	        	PushFollow(FOLLOW_block_in_statement454);
        	        	block26 = block();
        	        	state._fsp--;
        	        	adaptor.AddChild(root_0, block26.Tree);

        	        }
        	        break;
        	    case 5:
        	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:92:4: native
        	        {
        	        	root_0 = (object)adaptor.Nil();

        	        	PushFollow(FOLLOW_native_in_statement459);
        	        	@native27 = native();
        	        	state._fsp--;
        	        	adaptor.AddChild(root_0, @native27.Tree);

        	        }
        	        break;
        	    case 6:
        	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:93:4: conditional
        	        {
        	        	root_0 = (object)adaptor.Nil();

        	        	PushFollow(FOLLOW_conditional_in_statement464);
        	        	conditional28 = conditional();
        	        	state._fsp--;
        	        	adaptor.AddChild(root_0, conditional28.Tree);

        	        }
        	        break;
        	    case 7:
        	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:94:4: forLoop
        	        {
        	        	root_0 = (object)adaptor.Nil();

        	        	PushFollow(FOLLOW_forLoop_in_statement469);
        	        	forLoop29 = forLoop();
        	        	state._fsp--;
        	        	adaptor.AddChild(root_0, forLoop29.Tree);

        	        }
        	        break;
        	    // Chosen for a declaration with no '=' after its variable, such as 'INT @count' on
        	    // its own.
        	    case 8:
        	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:96:4: argumentStatement
        	        {
        	        	root_0 = (object)adaptor.Nil();

        	        	PushFollow(FOLLOW_argumentStatement_in_statement474);
        	        	argumentStatement30 = argumentStatement();
        	        	state._fsp--;
        	        	adaptor.AddChild(root_0, argumentStatement30.Tree);

        	        }
        	        break;

        	}
            retval.Stop = input.LT(-1);

            retval.Tree = (object)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {

        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "statement"


    public class assignment_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "assignment"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:99:1: assignment : ( variable EQUALS expression -> ^( EQUALS variable expression ) | argumentStatement EQUALS expression -> ^( EQUALS argumentStatement expression ) | propertyExpression EQUALS expression -> ^( EQUALS propertyExpression expression ) | variable '++' -> ^( '++' variable ) | variable '--' -> ^( '--' variable ) );
    public ConfigManagementTasksParser.assignment_return assignment()
    {   
        // Parses five forms and roots each at its operator: '@x = e', a declaration with an
        // initializer, '@x ENTITYIDENT = e', '@x ++' and '@x --'. Only the first form checks that
        // the variable was declared. The declaring form registers its name through argumentSpec,
        // and the other three do no lookup. forLoop also uses this rule for its start and step
        // clauses.
        ConfigManagementTasksParser.assignment_return retval = new ConfigManagementTasksParser.assignment_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        IToken EQUALS33 = null;
        IToken EQUALS35 = null;
        IToken EQUALS37 = null;
        IToken char_literal39 = null;
        IToken char_literal40 = null;
        ConfigManagementTasksParser.variable_return variable31 = default(ConfigManagementTasksParser.variable_return);

        ConfigManagementTasksParser.expression_return expression32 = default(ConfigManagementTasksParser.expression_return);

        ConfigManagementTasksParser.argumentStatement_return argumentStatement34 = default(ConfigManagementTasksParser.argumentStatement_return);

        ConfigManagementTasksParser.expression_return expression36 = default(ConfigManagementTasksParser.expression_return);

        ConfigManagementTasksParser.propertyExpression_return propertyExpression38 = default(ConfigManagementTasksParser.propertyExpression_return);

        ConfigManagementTasksParser.expression_return expression41 = default(ConfigManagementTasksParser.expression_return);

        ConfigManagementTasksParser.variable_return variable42 = default(ConfigManagementTasksParser.variable_return);

        ConfigManagementTasksParser.variable_return variable43 = default(ConfigManagementTasksParser.variable_return);


        object EQUALS33_tree=null;
        object EQUALS35_tree=null;
        object EQUALS37_tree=null;
        object char_literal39_tree=null;
        object char_literal40_tree=null;
        // Each rewrite reads from these streams; only the streams for the alternative actually
        // taken get filled.
        RewriteRuleTokenStream stream_EQUALS = new RewriteRuleTokenStream(adaptor,"token EQUALS");
        RewriteRuleTokenStream stream_55 = new RewriteRuleTokenStream(adaptor,"token 55");
        RewriteRuleTokenStream stream_54 = new RewriteRuleTokenStream(adaptor,"token 54");
        RewriteRuleSubtreeStream stream_expression = new RewriteRuleSubtreeStream(adaptor,"rule expression");
        RewriteRuleSubtreeStream stream_propertyExpression = new RewriteRuleSubtreeStream(adaptor,"rule propertyExpression");
        RewriteRuleSubtreeStream stream_variable = new RewriteRuleSubtreeStream(adaptor,"rule variable");
        RewriteRuleSubtreeStream stream_argumentStatement = new RewriteRuleSubtreeStream(adaptor,"rule argumentStatement");
        try 
        {
        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:100:2: ( variable EQUALS expression -> ^( EQUALS variable expression ) | argumentStatement EQUALS expression -> ^( EQUALS argumentStatement expression ) | propertyExpression EQUALS expression -> ^( EQUALS propertyExpression expression ) | variable '++' -> ^( '++' variable ) | variable '--' -> ^( '--' variable ) )
        int alt19 = 5;
        int LA19_0 = input.LA(1);

        // '@' (56) leads to the plain, property and increment forms, and telling them apart needs
        // three tokens of lookahead.
        if ( (LA19_0 == 56) )
        {
            int LA19_1 = input.LA(2);

            if ( (LA19_1 == IDENT) )
            {
                int LA19_3 = input.LA(3);

                // The token after '@' IDENT picks the form: EQUALS gives 1, '--' (55) gives 5,
                // '++' (54) gives 4, and ENTITYIDENT gives 3 (property target). Input such as '@x
                // @y' fails with the NoViableAltException below.
                if ( (LA19_3 == EQUALS) )
                {
                    alt19 = 1;
                }
                else if ( (LA19_3 == 55) )
                {
                    alt19 = 5;
                }
                else if ( (LA19_3 == 54) )
                {
                    alt19 = 4;
                }
                else if ( (LA19_3 == ENTITYIDENT) )
                {
                    alt19 = 3;
                }
                else 
                {
                    NoViableAltException nvae_d19s3 =
                        new NoViableAltException("", 6, 3, input);

                    throw nvae_d19s3;
                }
            }
            else 
            {
                NoViableAltException nvae_d19s1 =
                    new NoViableAltException("", 6, 1, input);

                throw nvae_d19s1;
            }
        }
        else if ( ((LA19_0 >= INT && LA19_0 <= STRING) || LA19_0 == IDENT) )
        {
            // A first token of INT, STRING or IDENT can only open a declaration, so this is the
            // declaring form; argumentSpec then checks the remaining tokens.
            alt19 = 2;
        }
        else 
        {
            NoViableAltException nvae_d19s0 =
                new NoViableAltException("", 6, 0, input);

            throw nvae_d19s0;
        }
        switch (alt19) 
    	{
    	    case 1:
    	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:100:4: variable EQUALS expression
    	        {
    	        	PushFollow(FOLLOW_variable_in_assignment488);
    	        	variable31 = variable();
    	        	state._fsp--;
    	        	stream_variable.Add(variable31.Tree);
    	        	EQUALS33=(IToken)Match(input,EQUALS,FOLLOW_EQUALS_in_assignment490); 
    	        	stream_EQUALS.Add(EQUALS33);
    	        	PushFollow(FOLLOW_expression_in_assignment492);
    	        	expression32 = expression();
    	        	state._fsp--;
    	        	stream_expression.Add(expression32.Tree);
    	        	// Runs after the right-hand side is parsed. Variables read inside the
    	        	// expression are not looked up anywhere in this class. The Exception is plain,
    	        	// so the message carries no position.
    	        	if (!((progblock_scope)progblock_stack.Peek()).symbols.Contains((variable31!=null?input.ToString((IToken)variable31.Start,(IToken)variable31.Stop):null)))
    	        	{
    	        		throw new Exception("Variable not defined " + (variable31!=null?input.ToString((IToken)variable31.Start,(IToken)variable31.Stop):null));
    	        	}


    	        	// AST REWRITE
    	        	// elements:          EQUALS, expression, variable
    	        	// rule labels:       retval
    	        	retval.Tree = root_0;
    	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

    	        	root_0 = (object)adaptor.Nil();
    	        	// 101:3: -> ^( EQUALS variable expression )
    	        	{
    	        	    object root_1 = (object)adaptor.Nil();
    	        	    // The matched '=' token itself becomes the root. '@x = 1' gives (= x 1),
    	        	    // since variable already dropped the '@'.
    	        	    root_1 = (object)adaptor.BecomeRoot(stream_EQUALS.NextNode(), root_1);

    	        	    adaptor.AddChild(root_1, stream_variable.NextTree());
    	        	    adaptor.AddChild(root_1, stream_expression.NextTree());

    	        	    adaptor.AddChild(root_0, root_1);
    	        	}

    	        	retval.Tree = root_0;retval.Tree = root_0;
    	        }
    	        break;
    	    case 2:
    	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:102:4: argumentStatement EQUALS expression
    	        {
    	        	PushFollow(FOLLOW_argumentStatement_in_assignment511);
    	        	argumentStatement34 = argumentStatement();
    	        	state._fsp--;
    	        	stream_argumentStatement.Add(argumentStatement34.Tree);
    	        	EQUALS35=(IToken)Match(input,EQUALS,FOLLOW_EQUALS_in_assignment513); 
    	        	stream_EQUALS.Add(EQUALS35);
    	        	PushFollow(FOLLOW_expression_in_assignment515);
    	        	expression36 = expression();
    	        	state._fsp--;
    	        	stream_expression.Add(expression36.Tree);


    	        	// AST REWRITE
    	        	// elements:          expression, argumentStatement, EQUALS
    	        	// rule labels:       retval
    	        	retval.Tree = root_0;
    	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

    	        	root_0 = (object)adaptor.Nil();
    	        	// 103:3: -> ^( EQUALS argumentStatement expression )
    	        	{
    	        	    object root_1 = (object)adaptor.Nil();
    	        	    root_1 = (object)adaptor.BecomeRoot(stream_EQUALS.NextNode(), root_1);

    	        	    // The declaration's rootless list is spliced in, so 'INT @i = 0' gives (=
    	        	    // INT i 0). A list declaration with an IDENT ENTITYIDENT type gives five
    	        	    // children. In every case the expression is the last child.
    	        	    adaptor.AddChild(root_1, stream_argumentStatement.NextTree());
    	        	    adaptor.AddChild(root_1, stream_expression.NextTree());

    	        	    adaptor.AddChild(root_0, root_1);
    	        	}

    	        	retval.Tree = root_0;retval.Tree = root_0;
    	        }
    	        break;
    	    case 3:
    	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:104:4: propertyExpression EQUALS expression
    	        {
    	        	PushFollow(FOLLOW_propertyExpression_in_assignment531);
    	        	propertyExpression38 = propertyExpression();
    	        	state._fsp--;
    	        	stream_propertyExpression.Add(propertyExpression38.Tree);
    	        	EQUALS37=(IToken)Match(input,EQUALS,FOLLOW_EQUALS_in_assignment533); 
    	        	stream_EQUALS.Add(EQUALS37);
    	        	PushFollow(FOLLOW_expression_in_assignment535);
    	        	expression41 = expression();
    	        	state._fsp--;
    	        	stream_expression.Add(expression41.Tree);


    	        	// AST REWRITE
    	        	// elements:          expression, propertyExpression, EQUALS
    	        	// rule labels:       retval
    	        	retval.Tree = root_0;
    	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

    	        	root_0 = (object)adaptor.Nil();
    	        	// 105:3: -> ^( EQUALS propertyExpression expression )
    	        	{
    	        	    object root_1 = (object)adaptor.Nil();
    	        	    root_1 = (object)adaptor.BecomeRoot(stream_EQUALS.NextNode(), root_1);

    	        	    // Gives (= (PROPERTY x ENTITYIDENT) e). Unlike the declaring form, the
    	        	    // target stays one subtree.
    	        	    adaptor.AddChild(root_1, stream_propertyExpression.NextTree());
    	        	    adaptor.AddChild(root_1, stream_expression.NextTree());

    	        	    adaptor.AddChild(root_0, root_1);
    	        	}

    	        	retval.Tree = root_0;retval.Tree = root_0;
    	        }
    	        break;
    	    case 4:
    	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:106:4: variable '++'
    	        {
    	        	PushFollow(FOLLOW_variable_in_assignment550);
    	        	variable42 = variable();
    	        	state._fsp--;
    	        	stream_variable.Add(variable42.Tree);
    	        	char_literal39=(IToken)Match(input,54,FOLLOW_54_in_assignment552); 
    	        	stream_54.Add(char_literal39);


    	        	// AST REWRITE
    	        	// elements:          variable, 54
    	        	// rule labels:       retval
    	        	retval.Tree = root_0;
    	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

    	        	root_0 = (object)adaptor.Nil();
    	        	// 107:3: -> ^( '++' variable )
    	        	{
    	        	    object root_1 = (object)adaptor.Nil();
    	        	    // The '++' token is the root, giving ('++' x). No EQUALS node is created
    	        	    // and no declaration check is made.
    	        	    root_1 = (object)adaptor.BecomeRoot(stream_54.NextNode(), root_1);

    	        	    adaptor.AddChild(root_1, stream_variable.NextTree());

    	        	    adaptor.AddChild(root_0, root_1);
    	        	}

    	        	retval.Tree = root_0;retval.Tree = root_0;
    	        }
    	        break;
    	    case 5:
    	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:108:4: variable '--'
    	        {
    	        	PushFollow(FOLLOW_variable_in_assignment565);
    	        	variable43 = variable();
    	        	state._fsp--;
    	        	stream_variable.Add(variable43.Tree);
    	        	char_literal40=(IToken)Match(input,55,FOLLOW_55_in_assignment567); 
    	        	stream_55.Add(char_literal40);


    	        	// AST REWRITE
    	        	// elements:          variable, 55
    	        	// rule labels:       retval
    	        	retval.Tree = root_0;
    	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

    	        	root_0 = (object)adaptor.Nil();
    	        	// 109:3: -> ^( '--' variable )
    	        	{
    	        	    object root_1 = (object)adaptor.Nil();
    	        	    // Same shape with '--', giving ('--' x).
    	        	    root_1 = (object)adaptor.BecomeRoot(stream_55.NextNode(), root_1);

    	        	    adaptor.AddChild(root_1, stream_variable.NextTree());

    	        	    adaptor.AddChild(root_0, root_1);
    	        	}

    	        	retval.Tree = root_0;retval.Tree = root_0;
    	        }
    	        break;

    	}
        // Set once, after whichever alternative ran.
        retval.Stop = input.LT(-1);

        retval.Tree = (object)adaptor.RulePostProcessing(root_0);
    	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {
        	
        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "assignment"


    public class variable_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "variable"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:112:1: variable : '@' IDENT ;
    public ConfigManagementTasksParser.variable_return variable()
    {   
        // Matches '@' IDENT and returns only the IDENT node, so trees carry bare names. Checks
        // against the symbol list instead read the source text from Start to Stop, which includes
        // the '@'.
        ConfigManagementTasksParser.variable_return retval = new ConfigManagementTasksParser.variable_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        IToken char_literal44 = null;
        IToken IDENT45 = null;

        object char_literal44_tree=null;
        object IDENT45_tree=null;

        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:113:4: '@' IDENT
		    {
		    	root_0 = (object)adaptor.Nil();

		    	// Type 56 is '@'. It is matched, but no node is created for it.
		    	char_literal44=(IToken)Match(input,56,FOLLOW_56_in_variable587);
		    	IDENT45=(IToken)Match(input,IDENT,FOLLOW_IDENT_in_variable590);
		    	IDENT45_tree = (object)adaptor.Create(IDENT45);
		    	adaptor.AddChild(root_0, IDENT45_tree);

		    }

		    retval.Stop = input.LT(-1);

		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {
        	
        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "variable"


    public class expressionStartRule_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "expressionStartRule"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:115:1: expressionStartRule : expression ;
    public ConfigManagementTasksParser.expressionStartRule_return expressionStartRule()
    {   
        // Parses a lone expression with no progblock around it. No path below expression reaches
        // argumentSpec or the assignment check, so the empty scope stack is never read. This rule
        // does not require the input to end after the expression.
        ConfigManagementTasksParser.expressionStartRule_return retval = new ConfigManagementTasksParser.expressionStartRule_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        ConfigManagementTasksParser.expression_return expression46 = default(ConfigManagementTasksParser.expression_return);



        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:116:4: expression
		    {
		    	root_0 = (object)adaptor.Nil();

		    	PushFollow(FOLLOW_expression_in_expressionStartRule607);
		    	expression46 = expression();
		    	state._fsp--;
		    	adaptor.AddChild(root_0, expression46.Tree);

		    }

		    retval.Stop = input.LT(-1);

		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {

        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "expressionStartRule"


    public class expression_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "expression"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:118:1: expression : mathExpression ( binaryOperator mathExpression )* ;
    public ConfigManagementTasksParser.expression_return expression()
    {   
        // Lowest precedence: mathExpressions joined by the twelve operators of types 57 to 68.
        // Each operator becomes the root over everything parsed so far, so chains group to the
        // left: 'a < b == c' gives (== (< a b) c).
        ConfigManagementTasksParser.expression_return retval = new ConfigManagementTasksParser.expression_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        ConfigManagementTasksParser.mathExpression_return mathExpression47 = default(ConfigManagementTasksParser.mathExpression_return);

        ConfigManagementTasksParser.binaryOperator_return binaryOperator48 = default(ConfigManagementTasksParser.binaryOperator_return);

        ConfigManagementTasksParser.mathExpression_return mathExpression49 = default(ConfigManagementTasksParser.mathExpression_return);



        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:119:4: mathExpression ( binaryOperator mathExpression )*
		    {
		    	root_0 = (object)adaptor.Nil();

		    	PushFollow(FOLLOW_mathExpression_in_expression619);
		    	mathExpression47 = mathExpression();
		    	state._fsp--;
		    	adaptor.AddChild(root_0, mathExpression47.Tree);
		    	// .\\Tasks\\Grammar\\ConfigManagementTasks.g:119:19: ( binaryOperator mathExpression )*
		    	while (true)
		    	{
		    	    int alt20 = 2;
		    	    int LA20_0 = input.LA(1);

		    	    // Types 57 to 68 are exactly the set binaryOperator accepts, so the loop runs
		    	    // only when that call would succeed.
		    	    if ( ((LA20_0 >= 57 && LA20_0 <= 68)) )
		    	    {
		    	        alt20 = 1;
		    	    }

		    	    if ( alt20 != 1 )
		    	    {
		    	        break;
		    	    }

		    	    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:119:20: binaryOperator mathExpression
		    	    PushFollow(FOLLOW_binaryOperator_in_expression622);
		    	    binaryOperator48 = binaryOperator();
		    	    state._fsp--;
		    	    // BecomeRoot puts the operator node above the current root_0 and returns the
		    	    // new root. The next operand is then added as its second child.
		    	    root_0 = (object)adaptor.BecomeRoot(binaryOperator48.Tree, root_0);
		    	    PushFollow(FOLLOW_mathExpression_in_expression625);
		    	    mathExpression49 = mathExpression();
		    	    state._fsp--;
		    	    adaptor.AddChild(root_0, mathExpression49.Tree);
		    	}


		    }

		    retval.Stop = input.LT(-1);

		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {

        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "expression"


    public class mathExpression_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "mathExpression"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:122:1: mathExpression : multExpression ( ( PLUS | MINUS ) multExpression )* ;
    public ConfigManagementTasksParser.mathExpression_return mathExpression()
    {   
        // Middle precedence: multExpressions joined by PLUS or MINUS, grouped to the left. '1 - 2
        // - 3' builds (- 1 2) first and then (- (- 1 2) 3).
        ConfigManagementTasksParser.mathExpression_return retval = new ConfigManagementTasksParser.mathExpression_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        IToken set51 = null;
        ConfigManagementTasksParser.multExpression_return multExpression50 = default(ConfigManagementTasksParser.multExpression_return);

        ConfigManagementTasksParser.multExpression_return multExpression52 = default(ConfigManagementTasksParser.multExpression_return);


        object set51_tree=null;

        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:123:4: multExpression ( ( PLUS | MINUS ) multExpression )*
		    {
		    	root_0 = (object)adaptor.Nil();

		    	PushFollow(FOLLOW_multExpression_in_mathExpression640);
		    	multExpression50 = multExpression();
		    	state._fsp--;
		    	adaptor.AddChild(root_0, multExpression50.Tree);
		    	// .\\Tasks\\Grammar\\ConfigManagementTasks.g:123:19: ( ( PLUS | MINUS ) multExpression )*
		    	while (true)
		    	{
		    	    int alt21 = 2;
		    	    int LA21_0 = input.LA(1);

		    	    // PLUS and MINUS are 19 and 20, so one range test covers both.
		    	    if ( ((LA21_0 >= PLUS && LA21_0 <= MINUS)) )
		    	    {
		    	        alt21 = 1;
		    	    }

		    	    if ( alt21 != 1 )
		    	    {
		    	        break;
		    	    }

		    	    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:123:20: ( PLUS | MINUS ) multExpression
		    	    set51 = (IToken)input.LT(1);
		    	    set51 = (IToken)input.LT(1);
		    	    // The two-token set is matched by hand: the token is consumed, then a node is
		    	    // made from it and placed above the operands parsed so far.
		    	    if ( (input.LA(1) >= PLUS && input.LA(1) <= MINUS) ) 
		    	    {
		    	        input.Consume();
		    	        root_0 = (object)adaptor.BecomeRoot(adaptor.Create(set51), root_0);
		    	        // Clears the recovery flag after a successful match, as a normal Match
		    	        // would.
		    	        state.errorRecovery = false;
		    	    }
		    	    else 
		    	    {
		    	        MismatchedSetException mse = new MismatchedSetException(null,input);
		    	        throw mse;
		    	    }

		    	    PushFollow(FOLLOW_multExpression_in_mathExpression651);
		    	    multExpression52 = multExpression();
		    	    state._fsp--;
		    	    adaptor.AddChild(root_0, multExpression52.Tree);
		    	}


		    }

		    retval.Stop = input.LT(-1);

		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {

        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "mathExpression"


    public class multExpression_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "multExpression"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:125:1: multExpression : atom ( ( MULT | DIV ) atom )* ;
    public ConfigManagementTasksParser.multExpression_return multExpression()
    {   
        // Highest binary precedence: atoms joined by MULT or DIV. '@a + 2 * 3' becomes (* 2 3)
        // here and (+ a (* 2 3)) once mathExpression adds its level.
        ConfigManagementTasksParser.multExpression_return retval = new ConfigManagementTasksParser.multExpression_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        IToken set53 = null;
        ConfigManagementTasksParser.atom_return atom54 = default(ConfigManagementTasksParser.atom_return);

        ConfigManagementTasksParser.atom_return atom55 = default(ConfigManagementTasksParser.atom_return);


        object set53_tree=null;

        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:126:4: atom ( ( MULT | DIV ) atom )*
		    {
		    	root_0 = (object)adaptor.Nil();

		    	PushFollow(FOLLOW_atom_in_multExpression665);
		    	atom54 = atom();
		    	state._fsp--;
		    	adaptor.AddChild(root_0, atom54.Tree);
		    	// .\\Tasks\\Grammar\\ConfigManagementTasks.g:126:9: ( ( MULT | DIV ) atom )*
		    	while (true)
		    	{
		    	    int alt22 = 2;
		    	    int LA22_0 = input.LA(1);

		    	    // MULT and DIV are 17 and 18 and are tested as one range.
		    	    if ( ((LA22_0 >= MULT && LA22_0 <= DIV)) )
		    	    {
		    	        alt22 = 1;
		    	    }

		    	    if ( alt22 != 1 )
		    	    {
		    	        break;
		    	    }

		    	    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:126:10: ( MULT | DIV ) atom
		    	    set53 = (IToken)input.LT(1);
		    	    set53 = (IToken)input.LT(1);
		    	    if ( (input.LA(1) >= MULT && input.LA(1) <= DIV) ) 
		    	    {
		    	        input.Consume();
		    	        // Same rebuild as in mathExpression, so '6 / 3 * 2' gives (* (/ 6 3) 2).
		    	        root_0 = (object)adaptor.BecomeRoot(adaptor.Create(set53), root_0);
		    	        state.errorRecovery = false;
		    	    }
		    	    else 
		    	    {
		    	        MismatchedSetException mse = new MismatchedSetException(null,input);
		    	        throw mse;
		    	    }

		    	    PushFollow(FOLLOW_atom_in_multExpression676);
		    	    atom55 = atom();
		    	    state._fsp--;
		    	    adaptor.AddChild(root_0, atom55.Tree);
		    	}


		    }

		    retval.Stop = input.LT(-1);

		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {

        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "multExpression"


    public class atom_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "atom"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:128:1: atom : ( '(' expression ')' -> expression | propertyExpression | variableExpression | literalExpression | createExpression | functionCallExpression );
    public ConfigManagementTasksParser.atom_return atom()
    {   
        // Picks one of six operand forms by lookahead: parenthesised expression, property read,
        // plain variable, literal, CREATE, or function call. Parentheses leave no node; the inner
        // expression's tree is returned as is, so grouping shows only in the tree shape.
        ConfigManagementTasksParser.atom_return retval = new ConfigManagementTasksParser.atom_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        IToken char_literal57 = null;
        IToken char_literal59 = null;
        ConfigManagementTasksParser.expression_return expression58 = default(ConfigManagementTasksParser.expression_return);

        ConfigManagementTasksParser.propertyExpression_return propertyExpression60 = default(ConfigManagementTasksParser.propertyExpression_return);

        ConfigManagementTasksParser.variableExpression_return variableExpression61 = default(ConfigManagementTasksParser.variableExpression_return);

        ConfigManagementTasksParser.literalExpression_return literalExpression62 = default(ConfigManagementTasksParser.literalExpression_return);

        ConfigManagementTasksParser.createExpression_return createExpression63 = default(ConfigManagementTasksParser.createExpression_return);

        ConfigManagementTasksParser.functionCallExpression_return functionCallExpression64 = default(ConfigManagementTasksParser.functionCallExpression_return);


        object char_literal57_tree=null;
        object char_literal59_tree=null;
        RewriteRuleTokenStream stream_52 = new RewriteRuleTokenStream(adaptor,"token 52");
        RewriteRuleTokenStream stream_53 = new RewriteRuleTokenStream(adaptor,"token 53");
        RewriteRuleSubtreeStream stream_expression = new RewriteRuleSubtreeStream(adaptor,"rule expression");
        try 
    	{
            int alt23 = 6;
            int LA23_0 = input.LA(1);

            // '(' (52) can only open a parenthesised expression here.
            if ( (LA23_0 == 52) )
            {
                alt23 = 1;
            }
            else if ( (LA23_0 == 56) )
            {
                // After '@', the next token must be IDENT, and the token after that decides
                // between a property read and a plain variable.
                int LA23_2 = input.LA(2);

                if ( (LA23_2 == IDENT) )
                {
                    int LA23_6 = input.LA(3);

                    // ENTITYIDENT straight after the name means a property read.
                    if ( (LA23_6 == ENTITYIDENT) )
                    {
                        alt23 = 2;
                    }
                    else if ( (LA23_6 == EOF || LA23_6 == FOREACH || (LA23_6 >= SEMI && LA23_6 <= ELSE) || (LA23_6 >= FOR && LA23_6 <= MINUS) || (LA23_6 >= INT && LA23_6 <= STRING) || LA23_6 == OPERATION || LA23_6 == IDENT || LA23_6 == NATIVE_BLOCK || (LA23_6 >= 50 && LA23_6 <= 51) || LA23_6 == 53 || (LA23_6 >= 56 && LA23_6 <= 68)) )
                    {
                        // A token that may follow an operand means a plain variable: an operator,
                        // ')', ',', ';', '{', '}', ELSE, a token that opens a statement, or EOF.
                        // Tokens outside this set, such as EQUALS, fail below.
                        alt23 = 3;
                    }
                    else 
                    {
                        NoViableAltException nvae_d23s6 =
                            new NoViableAltException("", 10, 6, input);

                        throw nvae_d23s6;
                    }
                }
                else 
                {
                    NoViableAltException nvae_d23s2 =
                        new NoViableAltException("", 10, 2, input);

                    throw nvae_d23s2;
                }
            }
            else if ( (LA23_0 >= QUOTED_STRING && LA23_0 <= NUM_FLOAT) )
            {
                // QUOTED_STRING, NUM_INT and NUM_FLOAT sit at 32 to 34, so one range test covers
                // every literal.
                alt23 = 4;
            }
            else if ( (LA23_0 == CREATE) )
            {
                alt23 = 5;
            }
            else if ( (LA23_0 == IDENT) )
            {
                // A leading IDENT is always treated as a function call. A bare name without '('
                // fails inside functionCallExpression on the '(' match.
                alt23 = 6;
            }
            else 
            {
                // Any other token cannot start an operand, for example an operator directly after
                // '=' or the ')' in '()'.
                NoViableAltException nvae_d23s0 =
                    new NoViableAltException("", 10, 0, input);

                throw nvae_d23s0;
            }

            switch (alt23) 
        	{
        	    case 1:
        	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:129:2: '(' expression ')'
        	        {
        	        	char_literal57=(IToken)Match(input,52,FOLLOW_52_in_atom691); 
        	        	stream_52.Add(char_literal57);
        	        	PushFollow(FOLLOW_expression_in_atom693);
        	        	expression58 = expression();
        	        	state._fsp--;
        	        	stream_expression.Add(expression58.Tree);
        	        	char_literal59=(IToken)Match(input,53,FOLLOW_53_in_atom695); 
        	        	stream_53.Add(char_literal59);


        	        	// AST REWRITE
        	        	// elements:          expression
        	        	// rule labels:       retval
        	        	retval.Tree = root_0;
        	        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

        	        	root_0 = (object)adaptor.Nil();
        	        	// 130:3: -> expression
        	        	{
        	        	    // The rewrite keeps only the inner expression, so '(1 + 2) * 3' gives
        	        	    // (* (+ 1 2) 3).
        	        	    adaptor.AddChild(root_0, stream_expression.NextTree());

        	        	}

        	        	retval.Tree = root_0;retval.Tree = root_0;
        	        }
        	        break;
        	    case 2:
        	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:131:4: propertyExpression
        	        {
        	        	root_0 = (object)adaptor.Nil();

        	        	PushFollow(FOLLOW_propertyExpression_in_atom704);
        	        	propertyExpression60 = propertyExpression();
        	        	state._fsp--;
        	        	adaptor.AddChild(root_0, propertyExpression60.Tree);

        	        }
        	        break;
        	    case 3:
        	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:132:4: variableExpression
        	        {
        	        	root_0 = (object)adaptor.Nil();

        	        	PushFollow(FOLLOW_variableExpression_in_atom709);
        	        	variableExpression61 = variableExpression();
        	        	state._fsp--;
        	        	adaptor.AddChild(root_0, variableExpression61.Tree);

        	        }
        	        break;
        	    case 4:
        	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:133:4: literalExpression
        	        {
        	        	root_0 = (object)adaptor.Nil();

        	        	PushFollow(FOLLOW_literalExpression_in_atom714);
        	        	literalExpression62 = literalExpression();
        	        	state._fsp--;
        	        	adaptor.AddChild(root_0, literalExpression62.Tree);

        	        }
        	        break;
        	    case 5:
        	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:134:4: createExpression
        	        {
        	        	root_0 = (object)adaptor.Nil();

        	        	PushFollow(FOLLOW_createExpression_in_atom719);
        	        	createExpression63 = createExpression();
        	        	state._fsp--;
        	        	adaptor.AddChild(root_0, createExpression63.Tree);

        	        }
        	        break;
        	    case 6:
        	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:135:4: functionCallExpression
        	        {
        	        	root_0 = (object)adaptor.Nil();

        	        	PushFollow(FOLLOW_functionCallExpression_in_atom724);
        	        	functionCallExpression64 = functionCallExpression();
        	        	state._fsp--;
        	        	adaptor.AddChild(root_0, functionCallExpression64.Tree);

        	        }
        	        break;

        	}
            retval.Stop = input.LT(-1);

            retval.Tree = (object)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {

        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "atom"


    public class literalExpression_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "literalExpression"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:138:1: literalExpression : ( QUOTED_STRING | NUM_INT | NUM_FLOAT );
    public ConfigManagementTasksParser.literalExpression_return literalExpression()
    {   
        // Accepts one literal token and returns it as a single node. The token's text is not
        // converted into a value here.
        ConfigManagementTasksParser.literalExpression_return retval = new ConfigManagementTasksParser.literalExpression_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        IToken set65 = null;

        object set65_tree=null;

        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:139:2: ( QUOTED_STRING | NUM_INT | NUM_FLOAT )
		    {
		    	root_0 = (object)adaptor.Nil();

		    	set65 = (IToken)input.LT(1);
		    	// The three literal types are adjacent, 32 to 34, so one range test matches the
		    	// whole set.
		    	if ( (input.LA(1) >= QUOTED_STRING && input.LA(1) <= NUM_FLOAT) ) 
		    	{
		    	    input.Consume();
		    	    adaptor.AddChild(root_0, (object)adaptor.Create(set65));
		    	    state.errorRecovery = false;
		    	}
		    	else 
		    	{
		    	    MismatchedSetException mse = new MismatchedSetException(null,input);
		    	    throw mse;
		    	}


		    }

		    retval.Stop = input.LT(-1);

		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {

        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "literalExpression"


    public class propertyExpression_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "propertyExpression"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:143:1: propertyExpression : variable ENTITYIDENT -> ^( PROPERTY variable ENTITYIDENT ) ;
    public ConfigManagementTasksParser.propertyExpression_return propertyExpression()
    {   
        // Parses '@x' followed by ENTITYIDENT into (PROPERTY x ENTITYIDENT). It serves both as an
        // operand in atom and as a target in assignment, and in neither place is the variable
        // looked up.
        ConfigManagementTasksParser.propertyExpression_return retval = new ConfigManagementTasksParser.propertyExpression_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        IToken ENTITYIDENT67 = null;
        ConfigManagementTasksParser.variable_return variable66 = default(ConfigManagementTasksParser.variable_return);


        object ENTITYIDENT67_tree=null;
        RewriteRuleTokenStream stream_ENTITYIDENT = new RewriteRuleTokenStream(adaptor,"token ENTITYIDENT");
        RewriteRuleSubtreeStream stream_variable = new RewriteRuleSubtreeStream(adaptor,"rule variable");
        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:145:2: variable ENTITYIDENT
		    {
		    	PushFollow(FOLLOW_variable_in_propertyExpression757);
		    	variable66 = variable();
		    	state._fsp--;
		    	stream_variable.Add(variable66.Tree);
		    	ENTITYIDENT67=(IToken)Match(input,ENTITYIDENT,FOLLOW_ENTITYIDENT_in_propertyExpression759); 
		    	stream_ENTITYIDENT.Add(ENTITYIDENT67);


		    	// AST REWRITE
		    	// elements:          ENTITYIDENT, variable
		    	// rule labels:       retval
		    	retval.Tree = root_0;
		    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

		    	root_0 = (object)adaptor.Nil();
		    	// 146:2: -> ^( PROPERTY variable ENTITYIDENT )
		    	{
		    	    object root_1 = (object)adaptor.Nil();
		    	    // Imaginary PROPERTY root created with no input position. The variable name
		    	    // and the ENTITYIDENT token become its two children, in that order.
		    	    root_1 = (object)adaptor.BecomeRoot(adaptor.Create(PROPERTY, "PROPERTY"), root_1);

		    	    adaptor.AddChild(root_1, stream_variable.NextTree());
		    	    adaptor.AddChild(root_1, stream_ENTITYIDENT.NextNode());

		    	    adaptor.AddChild(root_0, root_1);
		    	}

		    	retval.Tree = root_0;retval.Tree = root_0;
		    }

		    retval.Stop = input.LT(-1);

		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {

        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "propertyExpression"


    public class variableExpression_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "variableExpression"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:149:1: variableExpression : variable ;
    public ConfigManagementTasksParser.variableExpression_return variableExpression()
    {   
        // A plain variable read. The tree is the bare IDENT node from variable, and the name is
        // not checked against the symbol list.
        ConfigManagementTasksParser.variableExpression_return retval = new ConfigManagementTasksParser.variableExpression_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        ConfigManagementTasksParser.variable_return variable68 = default(ConfigManagementTasksParser.variable_return);



        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:151:2: variable
		    {
		    	root_0 = (object)adaptor.Nil();

		    	PushFollow(FOLLOW_variable_in_variableExpression780);
		    	variable68 = variable();
		    	state._fsp--;
		    	adaptor.AddChild(root_0, variable68.Tree);

		    }

		    retval.Stop = input.LT(-1);

		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {

        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "variableExpression"


    public class createExpression_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "createExpression"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:154:1: createExpression : CREATE typename '(' argument ( COMMA argument )* ')' '{' ( propertyAssignment )* '}' -> ^( CREATE typename ( argument )* ( propertyAssignment )* ) ;
    public ConfigManagementTasksParser.createExpression_return createExpression()
    {   
        // Parses CREATE typename '(' argument (',' argument)* ')' '{' propertyAssignment* '}' into
        // (CREATE type-nodes NAMEDARGUMENT... EQUALS...). Named arguments come first and property
        // settings after, each group in source order. The two kinds are told apart by their root
        // types. At least one named argument is required, but the braces may be empty.
        ConfigManagementTasksParser.createExpression_return retval = new ConfigManagementTasksParser.createExpression_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        IToken CREATE69 = null;
        IToken char_literal71 = null;
        IToken COMMA73 = null;
        IToken char_literal75 = null;
        IToken char_literal76 = null;
        IToken char_literal79 = null;
        ConfigManagementTasksParser.typename_return typename70 = default(ConfigManagementTasksParser.typename_return);

        ConfigManagementTasksParser.argument_return argument72 = default(ConfigManagementTasksParser.argument_return);

        ConfigManagementTasksParser.argument_return argument74 = default(ConfigManagementTasksParser.argument_return);

        ConfigManagementTasksParser.propertyAssignment_return propertyAssignment77 = default(ConfigManagementTasksParser.propertyAssignment_return);

        ConfigManagementTasksParser.propertyAssignment_return propertyAssignment78 = default(ConfigManagementTasksParser.propertyAssignment_return);


        object CREATE69_tree=null;
        object char_literal71_tree=null;
        object COMMA73_tree=null;
        object char_literal75_tree=null;
        object char_literal76_tree=null;
        object char_literal79_tree=null;
        RewriteRuleTokenStream stream_CREATE = new RewriteRuleTokenStream(adaptor,"token CREATE");
        RewriteRuleTokenStream stream_51 = new RewriteRuleTokenStream(adaptor,"token 51");
        RewriteRuleTokenStream stream_COMMA = new RewriteRuleTokenStream(adaptor,"token COMMA");
        RewriteRuleTokenStream stream_52 = new RewriteRuleTokenStream(adaptor,"token 52");
        RewriteRuleTokenStream stream_53 = new RewriteRuleTokenStream(adaptor,"token 53");
        RewriteRuleTokenStream stream_50 = new RewriteRuleTokenStream(adaptor,"token 50");
        RewriteRuleSubtreeStream stream_argument = new RewriteRuleSubtreeStream(adaptor,"rule argument");
        RewriteRuleSubtreeStream stream_propertyAssignment = new RewriteRuleSubtreeStream(adaptor,"rule propertyAssignment");
        RewriteRuleSubtreeStream stream_typename = new RewriteRuleSubtreeStream(adaptor,"rule typename");
        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:155:4: CREATE typename '(' argument ( COMMA argument )* ')' '{' ( propertyAssignment )* '}'
		    {
		    	CREATE69=(IToken)Match(input,CREATE,FOLLOW_CREATE_in_createExpression791); 
		    	stream_CREATE.Add(CREATE69);
		    	// The type is read with no lookahead check, so a non-type token fails inside
		    	// typename.
		    	PushFollow(FOLLOW_typename_in_createExpression793);
		    	typename70 = typename();
		    	state._fsp--;
		    	stream_typename.Add(typename70.Tree);
		    	char_literal71=(IToken)Match(input,52,FOLLOW_52_in_createExpression795); 
		    	stream_52.Add(char_literal71);
		    	PushFollow(FOLLOW_argument_in_createExpression797);
		    	argument72 = argument();
		    	state._fsp--;
		    	stream_argument.Add(argument72.Tree);
		    	// .\\Tasks\\Grammar\\ConfigManagementTasks.g:155:33: ( COMMA argument )*
		    	while (true)
		    	{
		    	    int alt24 = 2;
		    	    int LA24_0 = input.LA(1);

		    	    if ( (LA24_0 == COMMA) )
		    	    {
		    	        alt24 = 1;
		    	    }

		    	    if ( alt24 != 1 )
		    	    {
		    	        break;
		    	    }

		    	    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:155:34: COMMA argument
		    	    COMMA73=(IToken)Match(input,COMMA,FOLLOW_COMMA_in_createExpression800); 
		    	    stream_COMMA.Add(COMMA73);
		    	    PushFollow(FOLLOW_argument_in_createExpression802);
		    	    argument74 = argument();
		    	    state._fsp--;
		    	    stream_argument.Add(argument74.Tree);
		    	}

		    	char_literal75=(IToken)Match(input,53,FOLLOW_53_in_createExpression806); 
		    	stream_53.Add(char_literal75);
		    	// '{' (50) must follow the ')' even when no properties are set.
		    	char_literal76=(IToken)Match(input,50,FOLLOW_50_in_createExpression808); 
		    	stream_50.Add(char_literal76);
		    	// .\\Tasks\\Grammar\\ConfigManagementTasks.g:155:61: ( propertyAssignment )*
		    	while (true)
		    	{
		    	    int alt25 = 2;
		    	    int LA25_0 = input.LA(1);

		    	    // Each property setting starts with IDENT, so the loop runs while IDENT comes
		    	    // next; '}' or any other token ends it.
		    	    if ( (LA25_0 == IDENT) )
		    	    {
		    	        alt25 = 1;
		    	    }

		    	    if ( alt25 != 1 )
		    	    {
		    	        break;
		    	    }

		    	    PushFollow(FOLLOW_propertyAssignment_in_createExpression810);
		    	    propertyAssignment77 = propertyAssignment();
		    	    state._fsp--;
		    	    stream_propertyAssignment.Add(propertyAssignment77.Tree);
		    	}

		    	// Type 51 is '}'. A setting inside the braces that does not start with IDENT makes
		    	// the mismatch surface here.
		    	char_literal79=(IToken)Match(input,51,FOLLOW_51_in_createExpression813); 
		    	stream_51.Add(char_literal79);


		    	// AST REWRITE
		    	// elements:          CREATE, argument, propertyAssignment, typename
		    	// rule labels:       retval
		    	retval.Tree = root_0;
		    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

		    	root_0 = (object)adaptor.Nil();
		    	// 156:3: -> ^( CREATE typename ( argument )* ( propertyAssignment )* )
		    	{
		    	    object root_1 = (object)adaptor.Nil();
		    	    root_1 = (object)adaptor.BecomeRoot(stream_CREATE.NextNode(), root_1);

		    	    // The type comes first. A two-token type adds two children, so named arguments
		    	    // begin at the second or third child.
		    	    adaptor.AddChild(root_1, stream_typename.NextTree());
		    	    while ( stream_argument.HasNext )
		    	    {
		    	        adaptor.AddChild(root_1, stream_argument.NextTree());

		    	    }
		    	    stream_argument.Reset();
		    	    // Property settings follow all named arguments, however many arguments there
		    	    // were.
		    	    while ( stream_propertyAssignment.HasNext )
		    	    {
		    	        adaptor.AddChild(root_1, stream_propertyAssignment.NextTree());

		    	    }
		    	    stream_propertyAssignment.Reset();

		    	    adaptor.AddChild(root_0, root_1);
		    	}

		    	retval.Tree = root_0;retval.Tree = root_0;
		    }

		    retval.Stop = input.LT(-1);

		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {
        	
        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "createExpression"


    public class functionCallExpression_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "functionCallExpression"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:159:1: functionCallExpression : IDENT '(' ( expression ( COMMA expression )* )? ')' -> ^( FUNCTION IDENT ( expression )* ) ;
    public ConfigManagementTasksParser.functionCallExpression_return functionCallExpression()
    {   
        // Parses IDENT '(' expressions ')' with zero or more comma-separated positional arguments
        // into (FUNCTION name e1 e2 ...). 'f()' gives a FUNCTION node whose only child is the
        // name.
        ConfigManagementTasksParser.functionCallExpression_return retval = new ConfigManagementTasksParser.functionCallExpression_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        IToken IDENT80 = null;
        IToken char_literal81 = null;
        IToken COMMA83 = null;
        IToken char_literal85 = null;
        ConfigManagementTasksParser.expression_return expression82 = default(ConfigManagementTasksParser.expression_return);

        ConfigManagementTasksParser.expression_return expression84 = default(ConfigManagementTasksParser.expression_return);


        object IDENT80_tree=null;
        object char_literal81_tree=null;
        object COMMA83_tree=null;
        object char_literal85_tree=null;
        RewriteRuleTokenStream stream_IDENT = new RewriteRuleTokenStream(adaptor,"token IDENT");
        RewriteRuleTokenStream stream_COMMA = new RewriteRuleTokenStream(adaptor,"token COMMA");
        RewriteRuleTokenStream stream_52 = new RewriteRuleTokenStream(adaptor,"token 52");
        RewriteRuleTokenStream stream_53 = new RewriteRuleTokenStream(adaptor,"token 53");
        RewriteRuleSubtreeStream stream_expression = new RewriteRuleSubtreeStream(adaptor,"rule expression");
        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:160:4: IDENT '(' ( expression ( COMMA expression )* )? ')'
		    {
		    	IDENT80=(IToken)Match(input,IDENT,FOLLOW_IDENT_in_functionCallExpression840); 
		    	stream_IDENT.Add(IDENT80);
		    	char_literal81=(IToken)Match(input,52,FOLLOW_52_in_functionCallExpression842); 
		    	stream_52.Add(char_literal81);
		    	// .\\Tasks\\Grammar\\ConfigManagementTasks.g:160:14: ( expression ( COMMA expression )* )?
		    	int alt27 = 2;
		    	int LA27_0 = input.LA(1);

		    	// Enters the argument list only if the next token can start an expression: CREATE,
		    	// IDENT, a literal, '(' or '@'. Otherwise ')' must follow directly.
		    	if ( (LA27_0 == CREATE || LA27_0 == IDENT || (LA27_0 >= QUOTED_STRING && LA27_0 <= NUM_FLOAT) || LA27_0 == 52 || LA27_0 == 56) )
		    	{
		    	    alt27 = 1;
		    	}
		    	switch (alt27) 
		    	{
		    	    case 1:
		    	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:160:15: expression ( COMMA expression )*
		    	        {
		    	        	PushFollow(FOLLOW_expression_in_functionCallExpression846);
		    	        	expression82 = expression();
		    	        	state._fsp--;
		    	        	stream_expression.Add(expression82.Tree);
		    	        	// .\\Tasks\\Grammar\\ConfigManagementTasks.g:160:26: ( COMMA expression )*
		    	        	while (true)
		    	        	{
		    	        	    int alt26 = 2;
		    	        	    int LA26_0 = input.LA(1);

		    	        	    // A comma means another argument follows. Anything else ends the
		    	        	    // list and must then be ')'.
		    	        	    if ( (LA26_0 == COMMA) )
		    	        	    {
		    	        	        alt26 = 1;
		    	        	    }

		    	        	    if ( alt26 != 1 )
		    	        	    {
		    	        	        break;
		    	        	    }

		    	        	    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:160:27: COMMA expression
		    	        	    COMMA83=(IToken)Match(input,COMMA,FOLLOW_COMMA_in_functionCallExpression850); 
		    	        	    stream_COMMA.Add(COMMA83);
		    	        	    PushFollow(FOLLOW_expression_in_functionCallExpression852);
		    	        	    expression84 = expression();
		    	        	    state._fsp--;
		    	        	    stream_expression.Add(expression84.Tree);
		    	        	}


		    	        }
		    	        break;

		    	}

		    	char_literal85=(IToken)Match(input,53,FOLLOW_53_in_functionCallExpression860); 
		    	stream_53.Add(char_literal85);


		    	// AST REWRITE
		    	// elements:          expression, IDENT
		    	// rule labels:       retval
		    	retval.Tree = root_0;
		    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

		    	root_0 = (object)adaptor.Nil();
		    	// 161:3: -> ^( FUNCTION IDENT ( expression )* )
		    	{
		    	    object root_1 = (object)adaptor.Nil();
		    	    // Imaginary FUNCTION root. The function's IDENT token is its first child, and
		    	    // each argument's expression tree follows in order.
		    	    root_1 = (object)adaptor.BecomeRoot(adaptor.Create(FUNCTION, "FUNCTION"), root_1);

		    	    adaptor.AddChild(root_1, stream_IDENT.NextNode());
		    	    while ( stream_expression.HasNext )
		    	    {
		    	        adaptor.AddChild(root_1, stream_expression.NextTree());

		    	    }
		    	    stream_expression.Reset();

		    	    adaptor.AddChild(root_0, root_1);
		    	}

		    	retval.Tree = root_0;retval.Tree = root_0;
		    }

		    retval.Stop = input.LT(-1);

		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {
        	
        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "functionCallExpression"


    public class argument_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "argument"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:164:1: argument : IDENT EQUALS expression -> ^( NAMEDARGUMENT IDENT expression ) ;
    public ConfigManagementTasksParser.argument_return argument()
    {   
        // Parses 'IDENT = expression' into (NAMEDARGUMENT name e). createExpression and operation
        // share it, and the name is not checked against anything here.
        ConfigManagementTasksParser.argument_return retval = new ConfigManagementTasksParser.argument_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        IToken IDENT86 = null;
        IToken EQUALS88 = null;
        ConfigManagementTasksParser.expression_return expression89 = default(ConfigManagementTasksParser.expression_return);


        object IDENT86_tree=null;
        object EQUALS88_tree=null;
        RewriteRuleTokenStream stream_IDENT = new RewriteRuleTokenStream(adaptor,"token IDENT");
        RewriteRuleTokenStream stream_EQUALS = new RewriteRuleTokenStream(adaptor,"token EQUALS");
        RewriteRuleSubtreeStream stream_expression = new RewriteRuleSubtreeStream(adaptor,"rule expression");
        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:165:4: IDENT EQUALS expression
		    {
		    	IDENT86=(IToken)Match(input,IDENT,FOLLOW_IDENT_in_argument884); 
		    	stream_IDENT.Add(IDENT86);
		    	EQUALS88=(IToken)Match(input,EQUALS,FOLLOW_EQUALS_in_argument886); 
		    	stream_EQUALS.Add(EQUALS88);
		    	PushFollow(FOLLOW_expression_in_argument888);
		    	expression89 = expression();
		    	state._fsp--;
		    	stream_expression.Add(expression89.Tree);


		    	// AST REWRITE
		    	// elements:          IDENT, expression
		    	// rule labels:       retval
		    	retval.Tree = root_0;
		    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

		    	root_0 = (object)adaptor.Nil();
		    	// 166:3: -> ^( NAMEDARGUMENT IDENT expression )
		    	{
		    	    object root_1 = (object)adaptor.Nil();
		    	    // The imaginary NAMEDARGUMENT root takes the place of the '=' token, which is
		    	    // matched but not used in the output.
		    	    root_1 = (object)adaptor.BecomeRoot(adaptor.Create(NAMEDARGUMENT, "NAMEDARGUMENT"), root_1);

		    	    adaptor.AddChild(root_1, stream_IDENT.NextNode());
		    	    adaptor.AddChild(root_1, stream_expression.NextTree());

		    	    adaptor.AddChild(root_0, root_1);
		    	}

		    	retval.Tree = root_0;retval.Tree = root_0;
		    }

		    retval.Stop = input.LT(-1);

		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {
        	
        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "argument"


    public class propertyAssignment_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "propertyAssignment"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:169:1: propertyAssignment : IDENT EQUALS expression -> ^( EQUALS IDENT expression ) ;
    public ConfigManagementTasksParser.propertyAssignment_return propertyAssignment()
    {   
        // Same syntax as argument, but rooted at the '=' token itself: (= name e). This root type
        // is what separates property settings from named arguments among CREATE's children.
        ConfigManagementTasksParser.propertyAssignment_return retval = new ConfigManagementTasksParser.propertyAssignment_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        IToken IDENT90 = null;
        IToken EQUALS92 = null;
        ConfigManagementTasksParser.expression_return expression93 = default(ConfigManagementTasksParser.expression_return);


        object IDENT90_tree=null;
        object EQUALS92_tree=null;
        RewriteRuleTokenStream stream_IDENT = new RewriteRuleTokenStream(adaptor,"token IDENT");
        RewriteRuleTokenStream stream_EQUALS = new RewriteRuleTokenStream(adaptor,"token EQUALS");
        RewriteRuleSubtreeStream stream_expression = new RewriteRuleSubtreeStream(adaptor,"rule expression");
        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:170:4: IDENT EQUALS expression
		    {
		    	IDENT90=(IToken)Match(input,IDENT,FOLLOW_IDENT_in_propertyAssignment909); 
		    	stream_IDENT.Add(IDENT90);
		    	EQUALS92=(IToken)Match(input,EQUALS,FOLLOW_EQUALS_in_propertyAssignment911); 
		    	stream_EQUALS.Add(EQUALS92);
		    	PushFollow(FOLLOW_expression_in_propertyAssignment913);
		    	expression93 = expression();
		    	state._fsp--;
		    	stream_expression.Add(expression93.Tree);


		    	// AST REWRITE
		    	// elements:          IDENT, expression
		    	// rule labels:       retval
		    	retval.Tree = root_0;
		    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

		    	root_0 = (object)adaptor.Nil();
		    	// 171:3: -> ^( EQUALS IDENT expression )
		    	{
		    	    object root_1 = (object)adaptor.Nil();
		    	    // The matched '=' becomes the root, and the IDENT and the expression become
		    	    // its two children.
		    	    root_1 = (object)adaptor.BecomeRoot(stream_EQUALS.NextNode(), root_1);

		    	    adaptor.AddChild(root_1, stream_IDENT.NextNode());
		    	    adaptor.AddChild(root_1, stream_expression.NextTree());

		    	    adaptor.AddChild(root_0, root_1);
		    	}

		    	retval.Tree = root_0;retval.Tree = root_0;
		    }

		    retval.Stop = input.LT(-1);

		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {
        	
        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "propertyAssignment"


    public class loop_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "loop"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:174:1: loop : FOREACH '(' variable IN expression ')' statement -> ^( FOREACH variable expression statement ) ;
    public ConfigManagementTasksParser.loop_return loop()
    {   
        // Parses foreach '(' @v IN expression ')' statement into (FOREACH v e body). The loop
        // variable is neither added to nor checked against the symbol list. The body is one
        // statement, which may be a braced block.
        ConfigManagementTasksParser.loop_return retval = new ConfigManagementTasksParser.loop_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        IToken FOREACH94 = null;
        IToken char_literal95 = null;
        IToken IN97 = null;
        IToken char_literal99 = null;
        ConfigManagementTasksParser.variable_return variable96 = default(ConfigManagementTasksParser.variable_return);

        ConfigManagementTasksParser.expression_return expression98 = default(ConfigManagementTasksParser.expression_return);

        ConfigManagementTasksParser.statement_return statement100 = default(ConfigManagementTasksParser.statement_return);


        object FOREACH94_tree=null;
        object char_literal95_tree=null;
        object IN97_tree=null;
        object char_literal99_tree=null;
        RewriteRuleTokenStream stream_FOREACH = new RewriteRuleTokenStream(adaptor,"token FOREACH");
        RewriteRuleTokenStream stream_IN = new RewriteRuleTokenStream(adaptor,"token IN");
        RewriteRuleTokenStream stream_52 = new RewriteRuleTokenStream(adaptor,"token 52");
        RewriteRuleTokenStream stream_53 = new RewriteRuleTokenStream(adaptor,"token 53");
        RewriteRuleSubtreeStream stream_expression = new RewriteRuleSubtreeStream(adaptor,"rule expression");
        RewriteRuleSubtreeStream stream_statement = new RewriteRuleSubtreeStream(adaptor,"rule statement");
        RewriteRuleSubtreeStream stream_variable = new RewriteRuleSubtreeStream(adaptor,"rule variable");
        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:175:4: FOREACH '(' variable IN expression ')' statement
		    {
		    	FOREACH94=(IToken)Match(input,FOREACH,FOLLOW_FOREACH_in_loop934); 
		    	stream_FOREACH.Add(FOREACH94);
		    	char_literal95=(IToken)Match(input,52,FOLLOW_52_in_loop936); 
		    	stream_52.Add(char_literal95);
		    	// The loop variable is read with variable, so only '@name' is accepted here, not a
		    	// declaration.
		    	PushFollow(FOLLOW_variable_in_loop938);
		    	variable96 = variable();
		    	state._fsp--;
		    	stream_variable.Add(variable96.Tree);
		    	IN97=(IToken)Match(input,IN,FOLLOW_IN_in_loop940); 
		    	stream_IN.Add(IN97);
		    	PushFollow(FOLLOW_expression_in_loop942);
		    	expression98 = expression();
		    	state._fsp--;
		    	stream_expression.Add(expression98.Tree);
		    	char_literal99=(IToken)Match(input,53,FOLLOW_53_in_loop944); 
		    	stream_53.Add(char_literal99);
		    	// The body is parsed by statement, so a nested loop, if or block works here.
		    	// Declarations in the body go into the shared symbol list.
		    	PushFollow(FOLLOW_statement_in_loop946);
		    	statement100 = statement();
		    	state._fsp--;
		    	stream_statement.Add(statement100.Tree);


		    	// AST REWRITE
		    	// elements:          expression, statement, variable, FOREACH
		    	// rule labels:       retval
		    	retval.Tree = root_0;
		    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

		    	root_0 = (object)adaptor.Nil();
		    	// 176:3: -> ^( FOREACH variable expression statement )
		    	{
		    	    object root_1 = (object)adaptor.Nil();
		    	    // The FOREACH token becomes the root over variable, collection and body, in
		    	    // that order. '(', IN and ')' leave no nodes.
		    	    root_1 = (object)adaptor.BecomeRoot(stream_FOREACH.NextNode(), root_1);

		    	    adaptor.AddChild(root_1, stream_variable.NextTree());
		    	    adaptor.AddChild(root_1, stream_expression.NextTree());
		    	    adaptor.AddChild(root_1, stream_statement.NextTree());

		    	    adaptor.AddChild(root_0, root_1);
		    	}

		    	retval.Tree = root_0;retval.Tree = root_0;
		    }

		    retval.Stop = input.LT(-1);

		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {
        	
        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "loop"


    public class forLoop_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "forLoop"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:180:1: forLoop : FOR '(' start= assignment SEMI expression SEMI finish= assignment ')' statement -> ^( FOR $start expression $finish statement ) ;
    public ConfigManagementTasksParser.forLoop_return forLoop()
    {   
        // Parses for '(' assignment ';' expression ';' assignment ')' statement into (FOR start
        // cond step body). Both clauses go through assignment, so the start may declare, as in
        // 'INT @i = 0', and the step may be '@i++'. A name declared in the start clause stays in
        // the shared symbol list for the rest of the script.
        ConfigManagementTasksParser.forLoop_return retval = new ConfigManagementTasksParser.forLoop_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        IToken FOR101 = null;
        IToken char_literal102 = null;
        IToken SEMI104 = null;
        IToken SEMI106 = null;
        IToken char_literal107 = null;
        ConfigManagementTasksParser.assignment_return start = default(ConfigManagementTasksParser.assignment_return);

        ConfigManagementTasksParser.assignment_return finish = default(ConfigManagementTasksParser.assignment_return);

        ConfigManagementTasksParser.expression_return expression105 = default(ConfigManagementTasksParser.expression_return);

        ConfigManagementTasksParser.statement_return statement108 = default(ConfigManagementTasksParser.statement_return);


        object FOR101_tree=null;
        object char_literal102_tree=null;
        object SEMI104_tree=null;
        object SEMI106_tree=null;
        object char_literal107_tree=null;
        RewriteRuleTokenStream stream_FOR = new RewriteRuleTokenStream(adaptor,"token FOR");
        RewriteRuleTokenStream stream_52 = new RewriteRuleTokenStream(adaptor,"token 52");
        RewriteRuleTokenStream stream_53 = new RewriteRuleTokenStream(adaptor,"token 53");
        RewriteRuleTokenStream stream_SEMI = new RewriteRuleTokenStream(adaptor,"token SEMI");
        RewriteRuleSubtreeStream stream_expression = new RewriteRuleSubtreeStream(adaptor,"rule expression");
        RewriteRuleSubtreeStream stream_statement = new RewriteRuleSubtreeStream(adaptor,"rule statement");
        RewriteRuleSubtreeStream stream_assignment = new RewriteRuleSubtreeStream(adaptor,"rule assignment");
        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:181:4: FOR '(' start= assignment SEMI expression SEMI finish= assignment ')' statement
		    {
		    	FOR101=(IToken)Match(input,FOR,FOLLOW_FOR_in_forLoop971); 
		    	stream_FOR.Add(FOR101);
		    	char_literal102=(IToken)Match(input,52,FOLLOW_52_in_forLoop973); 
		    	stream_52.Add(char_literal102);
		    	PushFollow(FOLLOW_assignment_in_forLoop976);
		    	// Labelled start so that the rewrite can place it before the condition; the step
		    	// is labelled finish for the same reason.
		    	start = assignment();
		    	state._fsp--;
		    	stream_assignment.Add(start.Tree);
		    	SEMI104=(IToken)Match(input,SEMI,FOLLOW_SEMI_in_forLoop978); 
		    	stream_SEMI.Add(SEMI104);
		    	PushFollow(FOLLOW_expression_in_forLoop980);
		    	expression105 = expression();
		    	state._fsp--;
		    	stream_expression.Add(expression105.Tree);
		    	SEMI106=(IToken)Match(input,SEMI,FOLLOW_SEMI_in_forLoop982); 
		    	stream_SEMI.Add(SEMI106);
		    	PushFollow(FOLLOW_assignment_in_forLoop986);
		    	// Parsed by the same rule as the start clause, so any of the five assignment forms
		    	// is allowed here too.
		    	finish = assignment();
		    	state._fsp--;
		    	stream_assignment.Add(finish.Tree);
		    	char_literal107=(IToken)Match(input,53,FOLLOW_53_in_forLoop989); 
		    	stream_53.Add(char_literal107);
		    	PushFollow(FOLLOW_statement_in_forLoop990);
		    	statement108 = statement();
		    	state._fsp--;
		    	stream_statement.Add(statement108.Tree);


		    	// AST REWRITE
		    	// elements:          start, statement, expression, finish, FOR
		    	// rule labels:       retval, finish, start
		    	retval.Tree = root_0;
		    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);
		    	// The labelled results get their own streams because both come from the same rule.
		    	// One shared assignment stream could not place start and step apart on either side
		    	// of the condition.
		    	RewriteRuleSubtreeStream stream_finish = new RewriteRuleSubtreeStream(adaptor, "token finish", finish!=null ? finish.Tree : null);
		    	RewriteRuleSubtreeStream stream_start = new RewriteRuleSubtreeStream(adaptor, "token start", start!=null ? start.Tree : null);

		    	root_0 = (object)adaptor.Nil();
		    	// 182:3: -> ^( FOR $start expression $finish statement )
		    	{
		    	    object root_1 = (object)adaptor.Nil();
		    	    root_1 = (object)adaptor.BecomeRoot(stream_FOR.NextNode(), root_1);

		    	    // Child order is fixed as start, condition, step, body. '(', the semicolons
		    	    // and ')' leave no nodes.
		    	    adaptor.AddChild(root_1, stream_start.NextTree());
		    	    adaptor.AddChild(root_1, stream_expression.NextTree());
		    	    adaptor.AddChild(root_1, stream_finish.NextTree());
		    	    adaptor.AddChild(root_1, stream_statement.NextTree());

		    	    adaptor.AddChild(root_0, root_1);
		    	}

		    	retval.Tree = root_0;retval.Tree = root_0;
		    }

		    retval.Stop = input.LT(-1);

		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {
        	
        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "forLoop"


    public class operation_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "operation"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:185:1: operation : OPERATION variable DOT IDENT '(' argument ( COMMA argument )* ')' -> ^( OPERATION variable IDENT ( argument )* ) ;
    public ConfigManagementTasksParser.operation_return operation()
    {   
        // Parses OPERATION '@v' '.' IDENT '(' argument (',' argument)* ')' into (OPERATION v name
        // NAMEDARGUMENT...). The dot and parentheses are dropped, leaving the target variable and
        // the operation name as the first two children. At least one named argument is required.
        ConfigManagementTasksParser.operation_return retval = new ConfigManagementTasksParser.operation_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        IToken OPERATION109 = null;
        IToken DOT111 = null;
        IToken IDENT112 = null;
        IToken char_literal113 = null;
        IToken COMMA115 = null;
        IToken char_literal117 = null;
        ConfigManagementTasksParser.variable_return variable110 = default(ConfigManagementTasksParser.variable_return);

        ConfigManagementTasksParser.argument_return argument114 = default(ConfigManagementTasksParser.argument_return);

        ConfigManagementTasksParser.argument_return argument116 = default(ConfigManagementTasksParser.argument_return);


        object OPERATION109_tree=null;
        object DOT111_tree=null;
        object IDENT112_tree=null;
        object char_literal113_tree=null;
        object COMMA115_tree=null;
        object char_literal117_tree=null;
        RewriteRuleTokenStream stream_IDENT = new RewriteRuleTokenStream(adaptor,"token IDENT");
        RewriteRuleTokenStream stream_OPERATION = new RewriteRuleTokenStream(adaptor,"token OPERATION");
        RewriteRuleTokenStream stream_DOT = new RewriteRuleTokenStream(adaptor,"token DOT");
        RewriteRuleTokenStream stream_COMMA = new RewriteRuleTokenStream(adaptor,"token COMMA");
        RewriteRuleTokenStream stream_52 = new RewriteRuleTokenStream(adaptor,"token 52");
        RewriteRuleTokenStream stream_53 = new RewriteRuleTokenStream(adaptor,"token 53");
        RewriteRuleSubtreeStream stream_argument = new RewriteRuleSubtreeStream(adaptor,"rule argument");
        RewriteRuleSubtreeStream stream_variable = new RewriteRuleSubtreeStream(adaptor,"rule variable");
        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:186:4: OPERATION variable DOT IDENT '(' argument ( COMMA argument )* ')'
		    {
		    	OPERATION109=(IToken)Match(input,OPERATION,FOLLOW_OPERATION_in_operation1020); 
		    	stream_OPERATION.Add(OPERATION109);
		    	PushFollow(FOLLOW_variable_in_operation1022);
		    	variable110 = variable();
		    	state._fsp--;
		    	stream_variable.Add(variable110.Tree);
		    	DOT111=(IToken)Match(input,DOT,FOLLOW_DOT_in_operation1024); 
		    	stream_DOT.Add(DOT111);
		    	// The operation name is a bare IDENT, not a variable, so it carries no '@'.
		    	IDENT112=(IToken)Match(input,IDENT,FOLLOW_IDENT_in_operation1026); 
		    	stream_IDENT.Add(IDENT112);
		    	char_literal113=(IToken)Match(input,52,FOLLOW_52_in_operation1028); 
		    	stream_52.Add(char_literal113);
		    	PushFollow(FOLLOW_argument_in_operation1030);
		    	argument114 = argument();
		    	state._fsp--;
		    	stream_argument.Add(argument114.Tree);
		    	// .\\Tasks\\Grammar\\ConfigManagementTasks.g:186:46: ( COMMA argument )*
		    	while (true)
		    	{
		    	    int alt28 = 2;
		    	    int LA28_0 = input.LA(1);

		    	    if ( (LA28_0 == COMMA) )
		    	    {
		    	        alt28 = 1;
		    	    }

		    	    if ( alt28 != 1 )
		    	    {
		    	        break;
		    	    }

		    	    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:186:47: COMMA argument
		    	    COMMA115=(IToken)Match(input,COMMA,FOLLOW_COMMA_in_operation1033); 
		    	    stream_COMMA.Add(COMMA115);
		    	    PushFollow(FOLLOW_argument_in_operation1035);
		    	    argument116 = argument();
		    	    state._fsp--;
		    	    stream_argument.Add(argument116.Tree);
		    	}

		    	char_literal117=(IToken)Match(input,53,FOLLOW_53_in_operation1039); 
		    	stream_53.Add(char_literal117);


		    	// AST REWRITE
		    	// elements:          IDENT, OPERATION, variable, argument
		    	// rule labels:       retval
		    	retval.Tree = root_0;
		    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

		    	root_0 = (object)adaptor.Nil();
		    	// 187:3: -> ^( OPERATION variable IDENT ( argument )* )
		    	{
		    	    object root_1 = (object)adaptor.Nil();
		    	    // The matched OPERATION token itself becomes the root.
		    	    root_1 = (object)adaptor.BecomeRoot(stream_OPERATION.NextNode(), root_1);

		    	    adaptor.AddChild(root_1, stream_variable.NextTree());
		    	    adaptor.AddChild(root_1, stream_IDENT.NextNode());
		    	    while ( stream_argument.HasNext )
		    	    {
		    	        adaptor.AddChild(root_1, stream_argument.NextTree());

		    	    }
		    	    stream_argument.Reset();

		    	    adaptor.AddChild(root_0, root_1);
		    	}

		    	retval.Tree = root_0;retval.Tree = root_0;
		    }

		    retval.Stop = input.LT(-1);

		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {
        	
        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "operation"


    public class binaryOperator_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "binaryOperator"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:190:1: binaryOperator : ( 'contains' | 'startswith' | 'endswith' | 'containsexact' | 'startswithexact' | 'endswithexact' | '<=' | '>=' | '==' | '!=' | '<' | '>' );
    public ConfigManagementTasksParser.binaryOperator_return binaryOperator()
    {   
        // Accepts one token of types 57 to 68 as a single node: contains, startswith, endswith,
        // their exact variants, or one of the six comparisons. expression then promotes that node
        // to root.
        ConfigManagementTasksParser.binaryOperator_return retval = new ConfigManagementTasksParser.binaryOperator_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        IToken set118 = null;

        object set118_tree=null;

        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:191:2: ( 'contains' | 'startswith' | 'endswith' | 'containsexact' | 'startswithexact' | 'endswithexact' | '<=' | '>=' | '==' | '!=' | '<' | '>' )
		    {
		    	root_0 = (object)adaptor.Nil();

		    	set118 = (IToken)input.LT(1);
		    	// The operator literals occupy 57 to 68 in one run, so one range test matches the
		    	// whole set.
		    	if ( (input.LA(1) >= 57 && input.LA(1) <= 68) ) 
		    	{
		    	    input.Consume();
		    	    adaptor.AddChild(root_0, (object)adaptor.Create(set118));
		    	    state.errorRecovery = false;
		    	}
		    	else 
		    	{
		    	    MismatchedSetException mse = new MismatchedSetException(null,input);
		    	    throw mse;
		    	}


		    }

		    retval.Stop = input.LT(-1);

		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {
        	
        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "binaryOperator"


    public class block_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "block"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:194:1: block : '{' statements '}' ;
    public ConfigManagementTasksParser.block_return block()
    {   
        // Parses '{' statements '}' and returns the STATEMENTS node directly. No progblock_scope
        // is pushed, so names declared inside stay in the enclosing list and clash with names
        // declared outside.
        ConfigManagementTasksParser.block_return retval = new ConfigManagementTasksParser.block_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        IToken char_literal119 = null;
        IToken char_literal121 = null;
        ConfigManagementTasksParser.statements_return statements120 = default(ConfigManagementTasksParser.statements_return);


        object char_literal119_tree=null;
        object char_literal121_tree=null;

        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:195:4: '{' statements '}'
		    {
		    	root_0 = (object)adaptor.Nil();

		    	// The braces are matched but leave no node; the STATEMENTS node from statements
		    	// stands in for the block.
		    	char_literal119=(IToken)Match(input,50,FOLLOW_50_in_block1109);
		    	PushFollow(FOLLOW_statements_in_block1112);
		    	statements120 = statements();
		    	state._fsp--;
		    	adaptor.AddChild(root_0, statements120.Tree);
		    	char_literal121=(IToken)Match(input,51,FOLLOW_51_in_block1114);

		    }

		    retval.Stop = input.LT(-1);

		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {
        	
        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "block"


    public class conditional_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "conditional"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:198:1: conditional : IF '(' expression ')' statement ( ELSE statement )? -> ^( IF expression ( statement )* ) ;
    public ConfigManagementTasksParser.conditional_return conditional()
    {   
        // Parses IF '(' expression ')' statement with an optional ELSE statement into (IF cond
        // then [else]). ELSE leaves no node, so an else branch shows only as a third child.
        ConfigManagementTasksParser.conditional_return retval = new ConfigManagementTasksParser.conditional_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        IToken IF122 = null;
        IToken char_literal123 = null;
        IToken char_literal125 = null;
        IToken ELSE127 = null;
        ConfigManagementTasksParser.expression_return expression124 = default(ConfigManagementTasksParser.expression_return);

        ConfigManagementTasksParser.statement_return statement126 = default(ConfigManagementTasksParser.statement_return);

        ConfigManagementTasksParser.statement_return statement128 = default(ConfigManagementTasksParser.statement_return);


        object IF122_tree=null;
        object char_literal123_tree=null;
        object char_literal125_tree=null;
        object ELSE127_tree=null;
        RewriteRuleTokenStream stream_52 = new RewriteRuleTokenStream(adaptor,"token 52");
        RewriteRuleTokenStream stream_53 = new RewriteRuleTokenStream(adaptor,"token 53");
        RewriteRuleTokenStream stream_IF = new RewriteRuleTokenStream(adaptor,"token IF");
        RewriteRuleTokenStream stream_ELSE = new RewriteRuleTokenStream(adaptor,"token ELSE");
        RewriteRuleSubtreeStream stream_expression = new RewriteRuleSubtreeStream(adaptor,"rule expression");
        RewriteRuleSubtreeStream stream_statement = new RewriteRuleSubtreeStream(adaptor,"rule statement");
        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:199:4: IF '(' expression ')' statement ( ELSE statement )?
		    {
		    	IF122=(IToken)Match(input,IF,FOLLOW_IF_in_conditional1126); 
		    	stream_IF.Add(IF122);
		    	char_literal123=(IToken)Match(input,52,FOLLOW_52_in_conditional1128); 
		    	stream_52.Add(char_literal123);
		    	PushFollow(FOLLOW_expression_in_conditional1130);
		    	expression124 = expression();
		    	state._fsp--;
		    	stream_expression.Add(expression124.Tree);
		    	char_literal125=(IToken)Match(input,53,FOLLOW_53_in_conditional1132); 
		    	stream_53.Add(char_literal125);
		    	PushFollow(FOLLOW_statement_in_conditional1134);
		    	statement126 = statement();
		    	state._fsp--;
		    	stream_statement.Add(statement126.Tree);
		    	// .\\Tasks\\Grammar\\ConfigManagementTasks.g:199:37: ( ELSE statement )?
		    	int alt29 = 2;
		    	int LA29_0 = input.LA(1);

		    	// The ELSE test runs right after the then-statement, so in 'if (a) if (b) s1 else
		    	// s2' the else belongs to the inner if.
		    	if ( (LA29_0 == ELSE) )
		    	{
		    	    alt29 = 1;
		    	}
		    	switch (alt29) 
		    	{
		    	    case 1:
		    	        // .\\Tasks\\Grammar\\ConfigManagementTasks.g:199:38: ELSE statement
		    	        {
		    	        	ELSE127=(IToken)Match(input,ELSE,FOLLOW_ELSE_in_conditional1138); 
		    	        	stream_ELSE.Add(ELSE127);
		    	        	PushFollow(FOLLOW_statement_in_conditional1140);
		    	        	statement128 = statement();
		    	        	state._fsp--;
		    	        	stream_statement.Add(statement128.Tree);

		    	        }
		    	        break;

		    	}


		    	// AST REWRITE
		    	// elements:          IF, expression, statement
		    	// rule labels:       retval
		    	retval.Tree = root_0;
		    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

		    	root_0 = (object)adaptor.Nil();
		    	// 200:3: -> ^( IF expression ( statement )* )
		    	{
		    	    object root_1 = (object)adaptor.Nil();
		    	    root_1 = (object)adaptor.BecomeRoot(stream_IF.NextNode(), root_1);

		    	    adaptor.AddChild(root_1, stream_expression.NextTree());
		    	    // Adds the then-statement and then, if present, the else-statement.
		    	    while ( stream_statement.HasNext )
		    	    {
		    	        adaptor.AddChild(root_1, stream_statement.NextTree());

		    	    }
		    	    stream_statement.Reset();

		    	    adaptor.AddChild(root_0, root_1);
		    	}

		    	retval.Tree = root_0;retval.Tree = root_0;
		    }

		    retval.Stop = input.LT(-1);

		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {
        	
        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "conditional"


    public class native_return : ParserRuleReturnScope<IToken>
    {
        private object tree;
        public object Tree
        {
            get { return tree; }
            set { tree = value; }
        }
    };


    // $ANTLR start "native"
    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:204:1: native : NATIVE_BLOCK ;
    public ConfigManagementTasksParser.native_return native()
    {   
        // Turns one NATIVE_BLOCK token into a single node. The block's content is whatever text
        // the token carries and is not parsed further here.
        ConfigManagementTasksParser.native_return retval = new ConfigManagementTasksParser.native_return();
        retval.Start = input.LT(1);
        object root_0 = null;

        IToken NATIVE_BLOCK129 = null;

        object NATIVE_BLOCK129_tree=null;

        try 
        {
		    // .\\Tasks\\Grammar\\ConfigManagementTasks.g:211:2: NATIVE_BLOCK
		    {
		    	root_0 = (object)adaptor.Nil();

		    	NATIVE_BLOCK129=(IToken)Match(input,NATIVE_BLOCK,FOLLOW_NATIVE_BLOCK_in_native1167);
		    	NATIVE_BLOCK129_tree = (object)adaptor.Create(NATIVE_BLOCK129);
		    	adaptor.AddChild(root_0, NATIVE_BLOCK129_tree);

		    }

		    retval.Stop = input.LT(-1);

		    retval.Tree = (object)adaptor.RulePostProcessing(root_0);
		    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
        }
        catch (RecognitionException e) {
        	
        	throw new Exception(string.Format("line {1}:{2}: {0}", GetErrorMessage(e, tokenNames),e.Line,e.CharPositionInLine),e);
        }
        
        return retval;
    }
    // $ANTLR end "native"


	#region DFA
	protected DFA5 dfa5;
	/// <summary>
	/// Creates the predictor that statement() uses. The constructor calls this before any rule can
	/// run.
	/// </summary>
	private void InitializeCyclicDFAs()
	{
    	this.dfa5 = new DFA5(this);
	}

	/// <summary>
	/// Packed tables for the DFA base class; DFA.UnpackEncodedString expands them below.
	/// </summary>
	private const string DFA5_eotS =
	    "\x12\xFFFF";
	private const string DFA5_eofS =
	    "\x12\xFFFF";
	private const string DFA5_minS =
	    "";
	private const string DFA5_maxS =
	    "";
	private const string DFA5_acceptS =
	    "";
	private const string DFA5_specialS =
	    "\x12\xFFFF}>";
	/// <summary>
	/// Packed transition rows, one per state, unpacked row by row below.
	/// </summary>
	static readonly string[] DFA5_transitionS = {
	    "",
	    "",
	    "",
	    "\x1\xB",
	    "",
	    "",
	    "",
	    "",
	    "",
	    "",
	    "",
	    "",
	    "\x1\xE",
	    "\x1\xF",
	    "",
	    "\x1\x11",
	    "",
	    ""
	};

	/// <summary>
	/// These static fields are unpacked once, when the class is first used, and shared by every
	/// parser instance.
	/// </summary>
	static readonly short[] DFA5_eot = DFA.UnpackEncodedString(DFA5_eotS);
	static readonly short[] DFA5_eof = DFA.UnpackEncodedString(DFA5_eofS);
	static readonly char[] DFA5_min = DFA.UnpackEncodedStringToUnsignedChars(DFA5_minS);
	static readonly char[] DFA5_max = DFA.UnpackEncodedStringToUnsignedChars(DFA5_maxS);
	static readonly short[] DFA5_accept = DFA.UnpackEncodedString(DFA5_acceptS);
	static readonly short[] DFA5_special = DFA.UnpackEncodedString(DFA5_specialS);
	/// <summary>
	/// Array.ConvertAll applies the same unpacking to each row, giving one short array per state.
	/// </summary>
	static readonly short[][] DFA5_transition = System.Array.ConvertAll(DFA5_transitionS, DFA.UnpackEncodedString);

	/// <summary>
	/// Predictor for the statement decision. It overrides Predict and decides from lookahead
	/// directly.
	/// </summary>
	protected class DFA5 : DFA
	{
		public DFA5(BaseRecognizer recognizer)
		{
			this.recognizer = recognizer;
			// Decision number 5, reported together with Description when the base class builds
			// error messages.
			this.decisionNumber = 5;
			this.eot = DFA5_eot;
			this.eof = DFA5_eof;
			this.min = DFA5_min;
			this.max = DFA5_max;
			this.accept = DFA5_accept;
			this.special = DFA5_special;
			this.transition = DFA5_transition;

		}

		/// <summary>
		/// Text the DFA base class uses to describe this decision in messages.
		/// </summary>
		override public string Description { get { return "136:1: statement : ( loop | assignment | operation | block | native | conditional | forLoop | argumentStatement );"; } }

		// By the first token; a declaration "type []? @v" followed by "=" is an assignment.
		public override int Predict(IIntStream input)
		{
			// Seven forms are known from the first token: the index in this array plus one is the
			// alternative. FOREACH gives 1, '@' 2, OPERATION 3, '{' 4, NATIVE_BLOCK 5, IF 6 and
			// FOR 7. A miss makes IndexOf return -1, which gives 0. The order here must match the
			// case numbers in statement().
			int alt = Array.IndexOf(new[] { FOREACH, T__56, OPERATION, T__50, NATIVE_BLOCK, IF, FOR }, input.LA(1)) + 1;
			if (alt > 0)
				return alt;
			// Apart from those seven, only a declaration can start a statement, and a declaration
			// starts with INT, STRING or IDENT. Any other token goes to NoViableAlt for the error.
			if (input.LA(1) != INT && input.LA(1) != STRING && input.LA(1) != IDENT)
				NoViableAlt(0, input);
			// i is the position right after the type. IDENT ENTITYIDENT takes two tokens, so i is
			// 3; INT or STRING takes one, so i is 2.
			int i = input.LA(1) == IDENT ? 3 : 2;
			// A LIST marker moves the variable one place to the right.
			if (input.LA(i) == LIST)
				i++;
			// The variable fills positions i and i+1 ('@' and its name), so LA(i+2) is the token
			// after it. For 'STRING LIST @n = 5', i is 2, LIST makes it 3, '@' is at 3, n at 4 and
			// '=' at 5, giving 2 (assignment). 'STRING @n' followed by anything but '=' gives 8.
			return input.LA(i + 2) == EQUALS ? 2 : 8;
		}

	}

	#endregion


 
    #region Follow sets
	/// <summary>
	/// Follow sets: each BitSet holds the token types that may come after one element inside one
	/// rule, and its name pairs the element with the rule. They are handed to PushFollow and Match
	/// for the base class's error handling.
	/// </summary>
	public static readonly BitSet FOLLOW_progblock_in_task278 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_argumentSpecs_in_progblock299 = new BitSet(new ulong[]{0x0004000000000000UL});
	public static readonly BitSet FOLLOW_50_in_progblock301 = new BitSet(new ulong[]{0x010C000850C12040UL});
	public static readonly BitSet FOLLOW_statements_in_progblock304 = new BitSet(new ulong[]{0x0008000000000000UL});
	public static readonly BitSet FOLLOW_51_in_progblock306 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_SCRIPT_START_in_argumentSpecs318 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_argumentSpecs320 = new BitSet(new ulong[]{0x0104000850C12040UL});
	public static readonly BitSet FOLLOW_argumentSpec_in_argumentSpecs322 = new BitSet(new ulong[]{0x0020000000001000UL});
	public static readonly BitSet FOLLOW_COMMA_in_argumentSpecs325 = new BitSet(new ulong[]{0x0104000850C12040UL});
	public static readonly BitSet FOLLOW_argumentSpec_in_argumentSpecs327 = new BitSet(new ulong[]{0x0020000000001000UL});
	public static readonly BitSet FOLLOW_53_in_argumentSpecs331 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_typename_in_argumentSpec353 = new BitSet(new ulong[]{0x0100000040C00000UL});
	public static readonly BitSet FOLLOW_variable_in_argumentSpec355 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_typename_in_argumentSpec363 = new BitSet(new ulong[]{0x0000000000008000UL});
	public static readonly BitSet FOLLOW_LIST_in_argumentSpec365 = new BitSet(new ulong[]{0x0100000040C00000UL});
	public static readonly BitSet FOLLOW_variable_in_argumentSpec367 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_argumentSpec_in_argumentStatement382 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_IDENT_in_typename392 = new BitSet(new ulong[]{0x0000000080000000UL});
	public static readonly BitSet FOLLOW_ENTITYIDENT_in_typename394 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_INT_in_typename401 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_STRING_in_typename406 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_statement_in_statements418 = new BitSet(new ulong[]{0x0104000850C12042UL});
	public static readonly BitSet FOLLOW_loop_in_statement439 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_assignment_in_statement444 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_operation_in_statement449 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_block_in_statement454 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_native_in_statement459 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_conditional_in_statement464 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_forLoop_in_statement469 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_argumentStatement_in_statement474 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_variable_in_assignment488 = new BitSet(new ulong[]{0x0000000000000200UL});
	public static readonly BitSet FOLLOW_EQUALS_in_assignment490 = new BitSet(new ulong[]{0x0110000740C00020UL});
	public static readonly BitSet FOLLOW_expression_in_assignment492 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_argumentStatement_in_assignment511 = new BitSet(new ulong[]{0x0000000000000200UL});
	public static readonly BitSet FOLLOW_EQUALS_in_assignment513 = new BitSet(new ulong[]{0x0110000740C00020UL});
	public static readonly BitSet FOLLOW_expression_in_assignment515 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_propertyExpression_in_assignment531 = new BitSet(new ulong[]{0x0000000000000200UL});
	public static readonly BitSet FOLLOW_EQUALS_in_assignment533 = new BitSet(new ulong[]{0x0110000740C00020UL});
	public static readonly BitSet FOLLOW_expression_in_assignment535 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_variable_in_assignment550 = new BitSet(new ulong[]{0x0040000000000000UL});
	public static readonly BitSet FOLLOW_54_in_assignment552 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_variable_in_assignment565 = new BitSet(new ulong[]{0x0080000000000000UL});
	public static readonly BitSet FOLLOW_55_in_assignment567 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_56_in_variable587 = new BitSet(new ulong[]{0x0000000040000000UL});
	public static readonly BitSet FOLLOW_IDENT_in_variable590 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_expression_in_expressionStartRule607 = new BitSet(new ulong[]{0x0000000000000002UL});
	/// <summary>
	/// Two ulong words are needed wherever a set must include types 64 to 68, which lie past the
	/// first 64 bits.
	/// </summary>
	public static readonly BitSet FOLLOW_mathExpression_in_expression619 = new BitSet(new ulong[]{0xFE00000000000002UL,0x000000000000001FUL});
	public static readonly BitSet FOLLOW_binaryOperator_in_expression622 = new BitSet(new ulong[]{0x0110000740C00020UL});
	public static readonly BitSet FOLLOW_mathExpression_in_expression625 = new BitSet(new ulong[]{0xFE00000000000002UL,0x000000000000001FUL});
	public static readonly BitSet FOLLOW_multExpression_in_mathExpression640 = new BitSet(new ulong[]{0x0000000000180002UL});
	public static readonly BitSet FOLLOW_set_in_mathExpression643 = new BitSet(new ulong[]{0x0110000740C00020UL});
	public static readonly BitSet FOLLOW_multExpression_in_mathExpression651 = new BitSet(new ulong[]{0x0000000000180002UL});
	public static readonly BitSet FOLLOW_atom_in_multExpression665 = new BitSet(new ulong[]{0x0000000000060002UL});
	public static readonly BitSet FOLLOW_set_in_multExpression668 = new BitSet(new ulong[]{0x0110000740C00020UL});
	public static readonly BitSet FOLLOW_atom_in_multExpression676 = new BitSet(new ulong[]{0x0000000000060002UL});
	public static readonly BitSet FOLLOW_52_in_atom691 = new BitSet(new ulong[]{0x0110000740C00020UL});
	public static readonly BitSet FOLLOW_expression_in_atom693 = new BitSet(new ulong[]{0x0020000000000000UL});
	public static readonly BitSet FOLLOW_53_in_atom695 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_propertyExpression_in_atom704 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_variableExpression_in_atom709 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_literalExpression_in_atom714 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_createExpression_in_atom719 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_functionCallExpression_in_atom724 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_set_in_literalExpression0 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_variable_in_propertyExpression757 = new BitSet(new ulong[]{0x0000000080000000UL});
	public static readonly BitSet FOLLOW_ENTITYIDENT_in_propertyExpression759 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_variable_in_variableExpression780 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_CREATE_in_createExpression791 = new BitSet(new ulong[]{0x0114000850C12040UL});
	public static readonly BitSet FOLLOW_typename_in_createExpression793 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_createExpression795 = new BitSet(new ulong[]{0x0000000040000000UL});
	public static readonly BitSet FOLLOW_argument_in_createExpression797 = new BitSet(new ulong[]{0x0020000000001000UL});
	public static readonly BitSet FOLLOW_COMMA_in_createExpression800 = new BitSet(new ulong[]{0x0000000040000000UL});
	public static readonly BitSet FOLLOW_argument_in_createExpression802 = new BitSet(new ulong[]{0x0020000000001000UL});
	public static readonly BitSet FOLLOW_53_in_createExpression806 = new BitSet(new ulong[]{0x0004000000000000UL});
	public static readonly BitSet FOLLOW_50_in_createExpression808 = new BitSet(new ulong[]{0x0008000040000000UL});
	public static readonly BitSet FOLLOW_propertyAssignment_in_createExpression810 = new BitSet(new ulong[]{0x0008000040000000UL});
	public static readonly BitSet FOLLOW_51_in_createExpression813 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_IDENT_in_functionCallExpression840 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_functionCallExpression842 = new BitSet(new ulong[]{0x0130000740C00020UL});
	public static readonly BitSet FOLLOW_expression_in_functionCallExpression846 = new BitSet(new ulong[]{0x0020000000001000UL});
	public static readonly BitSet FOLLOW_COMMA_in_functionCallExpression850 = new BitSet(new ulong[]{0x0110000740C00020UL});
	public static readonly BitSet FOLLOW_expression_in_functionCallExpression852 = new BitSet(new ulong[]{0x0020000000001000UL});
	public static readonly BitSet FOLLOW_53_in_functionCallExpression860 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_IDENT_in_argument884 = new BitSet(new ulong[]{0x0000000000000200UL});
	public static readonly BitSet FOLLOW_EQUALS_in_argument886 = new BitSet(new ulong[]{0x0110000740C00020UL});
	public static readonly BitSet FOLLOW_expression_in_argument888 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_IDENT_in_propertyAssignment909 = new BitSet(new ulong[]{0x0000000000000200UL});
	public static readonly BitSet FOLLOW_EQUALS_in_propertyAssignment911 = new BitSet(new ulong[]{0x0110000740C00020UL});
	public static readonly BitSet FOLLOW_expression_in_propertyAssignment913 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_FOREACH_in_loop934 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_loop936 = new BitSet(new ulong[]{0x0100000040C00000UL});
	public static readonly BitSet FOLLOW_variable_in_loop938 = new BitSet(new ulong[]{0x0000000000000080UL});
	public static readonly BitSet FOLLOW_IN_in_loop940 = new BitSet(new ulong[]{0x0110000740C00020UL});
	public static readonly BitSet FOLLOW_expression_in_loop942 = new BitSet(new ulong[]{0x0020000000000000UL});
	public static readonly BitSet FOLLOW_53_in_loop944 = new BitSet(new ulong[]{0x0104000850C12040UL});
	public static readonly BitSet FOLLOW_statement_in_loop946 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_FOR_in_forLoop971 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_forLoop973 = new BitSet(new ulong[]{0x0100000040C00000UL});
	public static readonly BitSet FOLLOW_assignment_in_forLoop976 = new BitSet(new ulong[]{0x0000000000000800UL});
	public static readonly BitSet FOLLOW_SEMI_in_forLoop978 = new BitSet(new ulong[]{0x0110000740C00020UL});
	public static readonly BitSet FOLLOW_expression_in_forLoop980 = new BitSet(new ulong[]{0x0000000000000800UL});
	public static readonly BitSet FOLLOW_SEMI_in_forLoop982 = new BitSet(new ulong[]{0x0100000040C00000UL});
	public static readonly BitSet FOLLOW_assignment_in_forLoop986 = new BitSet(new ulong[]{0x0020000000000000UL});
	public static readonly BitSet FOLLOW_53_in_forLoop989 = new BitSet(new ulong[]{0x0104000850C12040UL});
	public static readonly BitSet FOLLOW_statement_in_forLoop990 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_OPERATION_in_operation1020 = new BitSet(new ulong[]{0x0100000040C00000UL});
	public static readonly BitSet FOLLOW_variable_in_operation1022 = new BitSet(new ulong[]{0x0000000000000100UL});
	public static readonly BitSet FOLLOW_DOT_in_operation1024 = new BitSet(new ulong[]{0x0000000040000000UL});
	public static readonly BitSet FOLLOW_IDENT_in_operation1026 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_operation1028 = new BitSet(new ulong[]{0x0000000040000000UL});
	public static readonly BitSet FOLLOW_argument_in_operation1030 = new BitSet(new ulong[]{0x0020000000001000UL});
	public static readonly BitSet FOLLOW_COMMA_in_operation1033 = new BitSet(new ulong[]{0x0000000040000000UL});
	public static readonly BitSet FOLLOW_argument_in_operation1035 = new BitSet(new ulong[]{0x0020000000001000UL});
	public static readonly BitSet FOLLOW_53_in_operation1039 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_set_in_binaryOperator0 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_50_in_block1109 = new BitSet(new ulong[]{0x010C000850C12040UL});
	public static readonly BitSet FOLLOW_statements_in_block1112 = new BitSet(new ulong[]{0x0008000000000000UL});
	public static readonly BitSet FOLLOW_51_in_block1114 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_IF_in_conditional1126 = new BitSet(new ulong[]{0x0010000000000000UL});
	public static readonly BitSet FOLLOW_52_in_conditional1128 = new BitSet(new ulong[]{0x0110000740C00020UL});
	public static readonly BitSet FOLLOW_expression_in_conditional1130 = new BitSet(new ulong[]{0x0020000000000000UL});
	public static readonly BitSet FOLLOW_53_in_conditional1132 = new BitSet(new ulong[]{0x0104000850C16040UL});
	public static readonly BitSet FOLLOW_statement_in_conditional1134 = new BitSet(new ulong[]{0x0000000000004002UL});
	public static readonly BitSet FOLLOW_ELSE_in_conditional1138 = new BitSet(new ulong[]{0x0104000850C12040UL});
	public static readonly BitSet FOLLOW_statement_in_conditional1140 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_NATIVE_BLOCK_in_native1167 = new BitSet(new ulong[]{0x0000000000000002UL});

	#endregion


}
}
