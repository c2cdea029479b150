/*
 * Compiles a textual predicate into a LogicalExpressionFunction delegate that later takes a
 * document and a context and returns true, false or null. PredicateExpressionGrammarParser matches
 * the tokens and resolves every field name through the document adaptor while it parses, so an
 * unknown field fails at compile time, not at evaluation. lExpr builds one closure per matched
 * alternative and wraps them for NOT, AND and OR; parse runs lExpr over the whole input and hands
 * back the root closure. Throughout, null means "unknown": unparseable field values and
 * unparseable numeric literals become null, and the combinators pass it on.
 */
namespace DALDATIX.Core.DAL.SLC
{
  using System;
  using System.CodeDom.Compiler;
  using Antlr4.Runtime;
  using Antlr4.Runtime.Atn;
  using Antlr4.Runtime.Misc;
  using Antlr4.Runtime.Tree;
  using DFA = Antlr4.Runtime.Dfa.DFA;

  /// <summary>
  /// Parser for the predicate language; besides building a parse tree, each rule stores a compiled
  /// evaluator in its context's result field.
  /// </summary>
  [CLSCompliant(false), GeneratedCode("ANTLR", "4.3")]
  public class PredicateExpressionGrammarParser : Parser
  {
    /// <summary>
    /// Token type codes; each one is also the index of its display name in tokenNames.
    /// </summary>
    public const int WS = 1;
    public const int BRACKET_LEFT = 2;
    public const int BRACKET_RIGHT = 3;
    public const int NUMBER = 4;
    public const int OR = 5;
    public const int AND = 6;
    public const int L_CONST = 7;
    public const int EMPTY = 8;
    public const int U_OP = 9;
    public const int C_OP = 10;
    public const int AC_OP = 11;
    public const int ID = 12;
    /// <summary>
    /// Rule indices; each one is the index of its name in ruleNames and is returned by the matching
    /// context's RuleIndex.
    /// </summary>
    public const int RULE_lExpr = 0;
    public const int RULE_parse = 1;

    /// <summary>
    /// Resolves field names to field objects while parsing; only the two-argument constructor sets
    /// it, and every field-comparison alternative in lExpr calls GetField on it.
    /// </summary>
    private readonly DALDATIX.Core.BL.SLC.IDocumentSLCAdaptor _documentSLCAdaptor;

    public override string GrammarFileName { get { return "PredicateExpressionGrammar.g4"; } }

    public override string[] TokenNames { get { return tokenNames; } }
    public override string[] RuleNames { get { return ruleNames; } }

    public override string SerializedAtn { get { return _serializedATN; } }

    /// <summary>
    /// Chains to the single-argument constructor first, so the ATN simulator is in place before the
    /// adaptor is stored.
    /// </summary>
    public PredicateExpressionGrammarParser(ITokenStream input, DALDATIX.Core.BL.SLC.IDocumentSLCAdaptor documentSLCAdaptor)
      : this(input)
    {
      _documentSLCAdaptor = documentSLCAdaptor;
    }

    private static string GetText(IToken token)
    {
      return token.Text;
    }

    private static int GetLine(IToken token)
    {
      return token.Line;
    }

    private static int GetColumn(IToken token)
    {
      return token.Column;
    }

    // (*) Неопределенность NULL для BOOL покрыта EOF и в контексте отсутствует
    private static bool? ToBoolean(string value)
    {
      try
      {
        return SLCDataConverter.StringToBoolean(value);
      }
      catch (Exception)
      {
        return null;
      }
    }
    
    /// <summary>
    /// Converts the field's raw string Value, so any text that SLCDataConverter rejects evaluates
    /// as unknown (null) rather than throwing.
    /// </summary>
    private static bool? ToBoolean(BL.SLC.DocumentFieldValue dfv)
    {
      return ToBoolean(dfv.Value);
    }
    
    /// <summary>
    /// Every exception from the converter is swallowed, so a malformed number yields null and the
    /// callers treat it as unknown.
    /// </summary>
    private static decimal? ToDecimal(string value)
    {
      try
      {
        return SLCDataConverter.StringToDecimal(value);
      }
      catch (Exception)
      {
        return null;
      }
    }
    
    private static decimal? ToDecimal(BL.SLC.DocumentFieldValue dfv)
    {
      return ToDecimal(dfv.Value);
    }

    private static bool IsNullOrEmpty(string value)
    {
      return string.IsNullOrEmpty(value);
    }

    /// <summary>
    /// Tests only the raw Value of the field value; what counts as empty is decided by
    /// string.IsNullOrEmpty.
    /// </summary>
    private static bool IsNullOrEmpty(BL.SLC.DocumentFieldValue dfv)
    {
      return IsNullOrEmpty(dfv.Value);
    }

    /// <summary>
    /// The simulator is built over the shared static _ATN; Interpreter.AdaptivePredict in lExpr
    /// uses it to pick alternatives.
    /// </summary>
    public PredicateExpressionGrammarParser(ITokenStream input) : base(input)
    {
      _interp = new ParserATNSimulator(this, _ATN);
    }
    /// <summary>
    /// Public entry for a sub-expression at the lowest precedence, so AND and OR may both follow.
    /// </summary>
    [RuleVersion(0)]
    public LExprContext lExpr()
    {
      return lExpr(0);
    }

    /// <summary>
    /// Precedence-climbing parse: _p is the lowest operator precedence allowed to continue this
    /// expression. One primary alternative is parsed first, then the loop keeps folding AND
    /// (precedence 9) and OR (precedence 8) onto the left side. The right operand of AND is parsed
    /// at 10 and of OR at 9, so AND binds tighter and both group to the left: "a = 1 OR b = 2 AND c
    /// = 3" becomes a OR (b AND c).
    /// </summary>
    private LExprContext lExpr(int _p)
    {
      ParserRuleContext _parentctx = _ctx;
      int _parentState = State;
      LExprContext _localctx = new LExprContext(_ctx, _parentState);
      LExprContext _prevctx = _localctx;
      int _startState = 0;
      EnterRecursionRule(_localctx, 0, RULE_lExpr, _p);
      try
      {
        int _alt;
        EnterOuterAlt(_localctx, 1);
        {
          // The primary alternatives are numbered 1 to 8 by AdaptivePredict; each sets
          // _localctx.result to a closure over values fixed at parse time.
          State = 39;
          switch ( Interpreter.AdaptivePredict(_input,0,_ctx) )
          {
            // Unary NOT: the operand is parsed at precedence 10, above both AND and OR, so "! x =
            // 1 AND y = 2" negates only x = 1. Unknown stays unknown; only a known value is
            // inverted.
            case 1:
              {
                var expr2_ = default(LogicalExpressionFunction);
                State = 5;
                Match(U_OP);
                State = 6;
                _localctx.expr2 = lExpr(10);
                expr2_ = _localctx.expr2.result;
                _localctx.result =  new LogicalExpressionFunction((doc, context) =>
                {
                  bool? e2_ = expr2_(doc, context);
                  return e2_ == null ? (bool?)null : !e2_.Value;
                });
                
              }
              break;
            // Parenthesised expression: the inner one starts again at precedence 0 and its closure
            // is reused unchanged.
            case 2:
              {
                State = 9;
                Match(BRACKET_LEFT);
                State = 10;
                _localctx.expr4 = lExpr(0);
                State = 11;
                Match(BRACKET_RIGHT);
                _localctx.result =  _localctx.expr4.result;
              }
              break;
            // Field compared with a number using C_OP. Only the text "=" selects equality; any
            // other C_OP text is handled as inequality.
            case 3:
              {
                var c1_ = default(LogicalExpressionFunction);
                var c2_ = default(LogicalExpressionFunction);
                {
                  State = 14;
                  _localctx.id5 = Match(ID);
                  State = 15;
                  _localctx.op5 = Match(C_OP);
                  State = 16;
                  _localctx.number5 = Match(NUMBER);

                  // The field is looked up at parse time, and PredicateExpressionCompileException
                  // points to the field token's line and column. It is not a RecognitionException,
                  // so the catch below does not handle it and it reaches the caller, while the
                  // finally block still unrolls the recursion contexts.
                  var field = _documentSLCAdaptor.GetField(GetText(_localctx.id5));
                  if (field == null)
                  {
                    throw new PredicateExpressionCompileException(
                      string.Format(LocalizationService.Instance.GetString("PredicateExpressionGrammar.NotFoundField.ErrorFormat"), GetText(_localctx.id5)),
                      GetLine(_localctx.id5),
                      GetColumn(_localctx.id5));
                  }
                  decimal? constVal = ToDecimal(GetText(_localctx.number5));

                  // An unparseable literal makes the whole comparison always unknown, whatever the
                  // document holds.
                  if (constVal == null)
                  {
                    _localctx.result = new LogicalExpressionFunction((doc, context) => { return null; });
                  }
                  else 
                  {
                    // An unknown field value is decided here rather than passed on: "=" gives
                    // false and the other operator gives true. For example, with literal 5 and
                    // field text "abc", "=" yields false and the inequality yields true.
                    _localctx.result =  GetText(_localctx.op5) == "=" ? c1_ != null ? c1_ : c1_ = new LogicalExpressionFunction((doc, context) =>
                                        {
                                          decimal? value = ToDecimal(doc.GetContextValue(context, field));
                                          /* Decimal -> null не обрабатывается (неопределенность) */
                                          return value == null ? false : value == constVal; 
                                        }) : c2_ != null ? c2_ : c2_ = new LogicalExpressionFunction((doc, context) => 
                                        {
                                          decimal? value = ToDecimal(doc.GetContextValue(context, field));
                                          /* Decimal -> null не обрабатывается (неопределенность) */
                                          return value == null ? true : value != constVal;
                                        });
                  }
                }
              }
              break;
            // Field compared with a number using AC_OP. These use lifted decimal? comparisons, so
            // an unknown field value makes every one of the four operators return false rather
            // than null.
            case 4:
              {
                var c1_ = default(LogicalExpressionFunction);
                var c2_ = default(LogicalExpressionFunction);
                var c3_ = default(LogicalExpressionFunction);
                var c4_ = default(LogicalExpressionFunction);
                {
                  State = 18;
                  _localctx.id6 = Match(ID);
                  State = 19;
                  _localctx.op6 = Match(AC_OP);
                  State = 20;
                  _localctx.number6 = Match(NUMBER);

                  var field = _documentSLCAdaptor.GetField(GetText(_localctx.id6));
                  if (field == null)
                  {
                    throw new PredicateExpressionCompileException(
                      string.Format(LocalizationService.Instance.GetString("PredicateExpressionGrammar.NotFoundField.ErrorFormat"), GetText(_localctx.id6)),
                      GetLine(_localctx.id6),
                      GetColumn(_localctx.id6));
                  }
                  decimal? constVal = ToDecimal(GetText(_localctx.number6));

                  if (constVal == null)
                  {
                    _localctx.result = new LogicalExpressionFunction((doc, context) => { return null; });
                  }
                  else 
                  {
                    // The operator is chosen by its exact token text once, at parse time; only the
                    // chosen closure is built.
                    switch (GetText(_localctx.op6))
                    {
                    // Example: field text "7" with "> 5" gives 7 > 5, true; field text "" gives
                    // null > 5, false.
                    case ">":
                      _localctx.result =  c1_ != null ? c1_ : c1_ = new LogicalExpressionFunction((doc, context) => 
                                          {
                                            decimal? value = ToDecimal(doc.GetContextValue(context, field));
                                            return value > constVal;
                                          });
                      break;
                    case ">=":
                      _localctx.result =  c2_ != null ? c2_ : c2_ = new LogicalExpressionFunction((doc, context) => 
                                          {
                                            decimal? value = ToDecimal(doc.GetContextValue(context, field));
                                            return value >= constVal;
                                          });
                      break;
                    case "<" :
                      _localctx.result =  c3_ != null ? c3_ : c3_ = new LogicalExpressionFunction((doc, context) => 
                                          {
                                            decimal? value = ToDecimal(doc.GetContextValue(context, field));
                                            return value < constVal;
                                          });
                      break;
                    case "<=":
                      _localctx.result =  c4_ != null ? c4_ : c4_ = new LogicalExpressionFunction((doc, context) => 
                                          {
                                            decimal? value = ToDecimal(doc.GetContextValue(context, field));
                                            return value <= constVal;
                                          });
                      break;
                    }
                  }
                }
              }
              break;
            // Emptiness test: "=" asks whether the field's raw Value is null or empty; the other
            // operator negates that. The text is not parsed, so any non-empty text counts as
            // filled.
            case 5:
              {
                State = 22;
                _localctx.id7 = Match(ID);
                State = 23;
                _localctx.op7 = Match(C_OP);
                State = 24;
                Match(EMPTY);

                var field = _documentSLCAdaptor.GetField(GetText(_localctx.id7));
                if (field == null)
                {
                  throw new PredicateExpressionCompileException(
                    string.Format(LocalizationService.Instance.GetString("PredicateExpressionGrammar.NotFoundField.ErrorFormat"), GetText(_localctx.id7)),
                    GetLine(_localctx.id7),
                    GetColumn(_localctx.id7));
                }
                _localctx.result =  GetText(_localctx.op7) == "=" ? new LogicalExpressionFunction((doc, context) =>
                                    {
                                      return IsNullOrEmpty(doc.GetContextValue(context, field).Value);
                                    }) : new LogicalExpressionFunction((doc, context) =>
                                    {
                                      return !IsNullOrEmpty(doc.GetContextValue(context, field).Value);
                                    });
                
              }
              break;
            // Field compared with a nested boolean expression. The nested expression is parsed
            // before the field is looked up, so errors inside the brackets are met first.
            case 6:
              {
                var expr8_ = default(LogicalExpressionFunction);
                State = 26;
                _localctx.id8 = Match(ID);
                State = 27;
                _localctx.op8 = Match(C_OP);
                State = 28;
                Match(BRACKET_LEFT);
                State = 29;
                _localctx.expr8 = lExpr(0);
                State = 30;
                Match(BRACKET_RIGHT);

                var field = _documentSLCAdaptor.GetField(GetText(_localctx.id8));
                if (field == null)
                {
                  throw new PredicateExpressionCompileException(
                    string.Format(LocalizationService.Instance.GetString("PredicateExpressionGrammar.NotFoundField.ErrorFormat"), GetText(_localctx.id8)),
                    GetLine(_localctx.id8),
                    GetColumn(_localctx.id8));
                }
                expr8_ = _localctx.expr8.result;
                // Nullable equality is used, so two unknowns compare equal: field text that does
                // not convert and a nested result of null give true for "=" and false otherwise. A
                // known value against null gives false for "=".
                _localctx.result =  GetText(_localctx.op8) == "=" ? new LogicalExpressionFunction((doc, context) =>
                                    {
                                      bool? value = ToBoolean(doc.GetContextValue(context, field));
                                      return value == expr8_(doc, context);
                                    }) : new LogicalExpressionFunction((doc, context) =>
                                    {
                                      bool? value = ToBoolean(doc.GetContextValue(context, field));
                                      return value != expr8_(doc, context);
                                    });
                
              }
              break;
            // Field compared with a boolean literal. The literal is read case-insensitively as
            // "true"; any other text counts as false.
            case 7:
              {
                State = 33;
                _localctx.id9 = Match(ID);
                State = 34;
                _localctx.op9 = Match(C_OP);
                State = 35;
                _localctx.const9 = Match(L_CONST);

                var field = _documentSLCAdaptor.GetField(GetText(_localctx.id9));
                if (field == null)
                {
                  throw new PredicateExpressionCompileException(
                    string.Format(LocalizationService.Instance.GetString("PredicateExpressionGrammar.NotFoundField.ErrorFormat"), GetText(_localctx.id9)),
                    GetLine(_localctx.id9),
                    GetColumn(_localctx.id9));
                }
                bool constVal = GetText(_localctx.const9).ToLower() == "true" ? true : false;
                // An unknown field value gives false for "=" and true for the other operator, as
                // the numeric equality case does.
                _localctx.result =  GetText(_localctx.op9) == "=" ? new LogicalExpressionFunction((doc, context) =>
                                    {
                                      bool? value = ToBoolean(doc.GetContextValue(context, field));
                                      return value.HasValue ? value.Value == constVal : false;
                                    }) : new LogicalExpressionFunction((doc, context) =>
                                    {
                                      bool? value = ToBoolean(doc.GetContextValue(context, field));
                                      return value.HasValue ? value.Value != constVal : true;
                                    });
                
              }
              break;
            // Bare boolean literal; it compiles to a closure that ignores the document and the
            // context.
            case 8:
              {
                State = 37;
                _localctx.const1 = Match(L_CONST);

                /* (*) Константы исключают необходимость использования функции возврата null/Nullable (за исключением обращения к словарю)
                 */
                _localctx.result =  GetText(_localctx.const1).ToLower() == "true" ? new LogicalExpressionFunction((doc, context) => { return true; }) : new LogicalExpressionFunction((doc, context) => { return false; });
                
              }
              break;
          }
          // Records the last consumed token as the stop of the primary, before the operator loop
          // extends the context.
          _ctx.stop = _input.Lt(-1);
          State = 53;
          ErrorHandler.Sync(this);
          // Decision 2 either continues with another binary operator (alt 1) or ends the
          // expression (alt 2 or invalid).
          _alt = Interpreter.AdaptivePredict(_input,2,_ctx);
          while ( _alt!=2 && _alt!=global::Antlr4.Runtime.Atn.ATN.InvalidAltNumber ) {
            if ( _alt==1 ) {
              if ( _parseListeners!=null )
                TriggerExitRuleEvent();
              // The expression built so far becomes the left operand of a new context placed at
              // the same parent and state, which turns the left-recursive rule into iteration.
              _prevctx = _localctx;
              {
                State = 51;
                switch ( Interpreter.AdaptivePredict(_input,1,_ctx) ) {
                case 1:
                  {
                    var lexpr3_ = default(LogicalExpressionFunction);
                    var rexpr3_ = default(LogicalExpressionFunction);
                    _localctx = new LExprContext(_parentctx, _parentState);
                    _localctx.lexpr3 = _prevctx;
                    PushNewRecursionContext(_localctx, _startState, RULE_lExpr);
                    State = 41;
                    // If this call was entered at a precedence above 9 (the right side of AND or a
                    // NOT operand), AND may not attach here; the failure is a RecognitionException
                    // and is reported by the catch below.
                    if (!(Precpred(_ctx, 9)))
                      throw new FailedPredicateException(this, "Precpred(_ctx, 9)");
                    State = 42;
                    Match(AND);
                    State = 43;
                    _localctx.rexpr3 = lExpr(10);
                    
                    lexpr3_ = _localctx.lexpr3.result; rexpr3_ = _localctx.rexpr3.result;
                    // Three-valued AND, evaluated left first. An unknown left gives unknown
                    // without evaluating the right; a false left gives false; otherwise the
                    // right's value is returned. So null AND false is null, but false AND null is
                    // false.
                    _localctx.result =  new LogicalExpressionFunction((doc, context) =>
                    {
                      /* Значения null для bool при false null можно не обрабатывать (неопределенность) */
                      bool? e1_ = (bool?)lexpr3_(doc, context);
                      return e1_ == null ? (bool?)null : e1_ == false ? false : (bool?)rexpr3_(doc, context);
                    });
                    
                  }
                  break;
                case 2:
                  {
                    var lexpr13_ = default(LogicalExpressionFunction);
                    var rexpr13_ = default(LogicalExpressionFunction);
                    _localctx = new LExprContext(_parentctx, _parentState);
                    _localctx.lexpr13 = _prevctx;
                    PushNewRecursionContext(_localctx, _startState, RULE_lExpr);
                    State = 46;
                    // OR may continue only while the current precedence is 8 or lower, so OR never
                    // attaches inside an AND operand.
                    if (!(Precpred(_ctx, 8)))
                      throw new FailedPredicateException(this, "Precpred(_ctx, 8)");
                    State = 47;
                    Match(OR);
                    State = 48;
                    _localctx.rexpr13 = lExpr(9);
                    
                    lexpr13_ = _localctx.lexpr13.result; rexpr13_ = _localctx.rexpr13.result;
                    // Mirror of AND: an unknown left gives null; a true left gives true without
                    // evaluating the right; otherwise the right's value, null included, is
                    // returned.
                    _localctx.result =  new LogicalExpressionFunction((doc, context) =>
                    {
                      /* Значения null для bool при false null можно не обрабатывать (неопределенность) */
                      bool? e1_ = (bool?)lexpr13_(doc, context);
                      return e1_ == null ? (bool?)null : e1_ == true ? true : (bool?)rexpr13_(doc, context);
                    });
                    
                  }
                  break;
                }
              } 
            }
            State = 55;
            ErrorHandler.Sync(this);
            _alt = Interpreter.AdaptivePredict(_input,2,_ctx);
          }
        }
      }
      catch (RecognitionException re) {
        _localctx.exception = re;
        ErrorHandler.ReportError(this, re);
        ErrorHandler.Recover(this, re);
      }
      finally {
        UnrollRecursionContexts(_parentctx);
      }
      return _localctx;
    }

    /// <summary>
    /// Parse-tree node for lExpr; only the labels of the alternative that matched are filled, and
    /// result holds the compiled evaluator.
    /// </summary>
    public class LExprContext : ParserRuleContext
    {
      public LogicalExpressionFunction result;
      public LExprContext lexpr3;
      public LExprContext lexpr13;
      public LExprContext expr2;
      public LExprContext expr4;
      public IToken id5;
      public IToken op5;
      public IToken number5;
      public IToken id6;
      public IToken op6;
      public IToken number6;
      public IToken id7;
      public IToken op7;
      public IToken id8;
      public IToken op8;
      public LExprContext expr8;
      public IToken id9;
      public IToken op9;
      public IToken const9;
      public IToken const1;
      public LExprContext rexpr3;
      public LExprContext rexpr13;
      public ITerminalNode AC_OP() { return GetToken(PredicateExpressionGrammarParser.AC_OP, 0); }
      public ITerminalNode BRACKET_RIGHT() { return GetToken(PredicateExpressionGrammarParser.BRACKET_RIGHT, 0); }
      public ITerminalNode BRACKET_LEFT() { return GetToken(PredicateExpressionGrammarParser.BRACKET_LEFT, 0); }
      public ITerminalNode OR() { return GetToken(PredicateExpressionGrammarParser.OR, 0); }
      public ITerminalNode ID() { return GetToken(PredicateExpressionGrammarParser.ID, 0); }
      public ITerminalNode U_OP() { return GetToken(PredicateExpressionGrammarParser.U_OP, 0); }
      public LExprContext lExpr(int i) { return GetRuleContext<LExprContext>(i); }
      public ITerminalNode C_OP() { return GetToken(PredicateExpressionGrammarParser.C_OP, 0); }
      public LExprContext[] lExpr() { return GetRuleContexts<LExprContext>(); }
      public ITerminalNode AND() { return GetToken(PredicateExpressionGrammarParser.AND, 0); }
      public ITerminalNode NUMBER() { return GetToken(PredicateExpressionGrammarParser.NUMBER, 0); }
      public ITerminalNode EMPTY() { return GetToken(PredicateExpressionGrammarParser.EMPTY, 0); }
      public ITerminalNode L_CONST() { return GetToken(PredicateExpressionGrammarParser.L_CONST, 0); }
      public LExprContext(ParserRuleContext parent, int invokingState)
        : base(parent, invokingState)
      {
      }
      public override int RuleIndex { get { return RULE_lExpr; } }
    }

    /// <summary>
    /// Top-level rule: one full expression that must be followed by end of input, so trailing
    /// tokens are a syntax error.
    /// </summary>
    [RuleVersion(0)]
    public ParseContext parse()
    {
      ParseContext _localctx = new ParseContext(_ctx, State);
      EnterRule(_localctx, 2, RULE_parse);
      try
      {
        EnterOuterAlt(_localctx, 1);
        {
          State = 56;
          _localctx.expr10 = lExpr(0);
          State = 57;
          Match(Eof);
          // Reached only if EOF matched; after a recovered error the context's result can stay
          // null.
          _localctx.result = _localctx.expr10.result;
        }
      }
      catch (RecognitionException re)
      {

        _localctx.exception = re;
        ErrorHandler.ReportError(this, re);
        ErrorHandler.Recover(this, re);
      }
      finally
      {
        ExitRule();
      }
      return _localctx;
    }

    public class ParseContext : ParserRuleContext
    {
      public LogicalExpressionFunction result;
      public LExprContext expr10;
      public ITerminalNode Eof() { return GetToken(PredicateExpressionGrammarParser.Eof, 0); }
      public LExprContext lExpr() { return GetRuleContext<LExprContext>(0); }
      public ParseContext(ParserRuleContext parent, int invokingState)
        : base(parent, invokingState)
      {
      }
      public override int RuleIndex { get { return RULE_parse; } }
    }

    /// <summary>
    /// Runtime callback for semantic predicates during prediction; only rule 0 (lExpr) has any, and
    /// other rules always pass.
    /// </summary>
    public override bool Sempred(RuleContext _localctx, int ruleIndex, int predIndex)
    {
      switch (ruleIndex) {
      case 0: return lExpr_sempred((LExprContext)_localctx, predIndex);
      }
      return true;
    }
    /// <summary>
    /// Predicate 0 guards AND at precedence 9, and predicate 1 guards OR at precedence 8, matching
    /// the Precpred checks inside lExpr.
    /// </summary>
    private bool lExpr_sempred(LExprContext _localctx, int predIndex)
    {
      switch (predIndex) {
      case 0: return Precpred(_ctx, 9);
      case 1: return Precpred(_ctx, 8);
      }
      return true;
    }

    /// <summary>
    /// Display names indexed by token type, with index 0 reserved, so U_OP (9) shows as '!'.
    /// </summary>
    public static readonly string[] tokenNames = new string[] {
      "<INVALID>", "WS", "'('", "')'", "NUMBER", "OR", "AND", "L_CONST", "EMPTY", 
      "'!'", "C_OP", "AC_OP", "ID"
    };
    public static readonly string[] ruleNames = new string[] {
      "lExpr", "parse"
    };

    /// <summary>
    /// Serialized state machine for both rules; the State numbers assigned in lExpr and parse refer
    /// to its states, so the two have to change together.
    /// </summary>
    public static readonly string _serializedATN =
      "\x3\xAF6F\x8320\x479D\xB75C\x4880\x1605\x191C\xAB37\x3\xE?\x4\x2\t\x2"+
		"\x4\x3\t\x3\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2"+
		"\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3"+
		"\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2"+
		"\x3\x2\x3\x2\x5\x2*\n\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3"+
		"\x2\x3\x2\x3\x2\a\x2\x36\n\x2\f\x2\xE\x2\x39\v\x2\x3\x3\x3\x3\x3\x3\x3"+
		"\x3\x3\x3\x2\x2\x3\x2\x4\x2\x2\x4\x2\x2\x2\x45\x2)\x3\x2\x2\x2\x4:\x3"+
		"\x2\x2\x2\x6\a\b\x2\x1\x2\a\b\a\v\x2\x2\b\t\x5\x2\x2\f\t\n\b\x2\x1\x2"+
		"\n*\x3\x2\x2\x2\v\f\a\x4\x2\x2\f\r\x5\x2\x2\x2\r\xE\a\x5\x2\x2\xE\xF\b"+
		"\x2\x1\x2\xF*\x3\x2\x2\x2\x10\x11\a\xE\x2\x2\x11\x12\a\f\x2\x2\x12\x13"+
		"\a\x6\x2\x2\x13*\b\x2\x1\x2\x14\x15\a\xE\x2\x2\x15\x16\a\r\x2\x2\x16\x17"+
		"\a\x6\x2\x2\x17*\b\x2\x1\x2\x18\x19\a\xE\x2\x2\x19\x1A\a\f\x2\x2\x1A\x1B"+
		"\a\n\x2\x2\x1B*\b\x2\x1\x2\x1C\x1D\a\xE\x2\x2\x1D\x1E\a\f\x2\x2\x1E\x1F"+
		"\a\x4\x2\x2\x1F \x5\x2\x2\x2 !\a\x5\x2\x2!\"\b\x2\x1\x2\"*\x3\x2\x2\x2"+
		"#$\a\xE\x2\x2$%\a\f\x2\x2%&\a\t\x2\x2&*\b\x2\x1\x2\'(\a\t\x2\x2(*\b\x2"+
		"\x1\x2)\x6\x3\x2\x2\x2)\v\x3\x2\x2\x2)\x10\x3\x2\x2\x2)\x14\x3\x2\x2\x2"+
		")\x18\x3\x2\x2\x2)\x1C\x3\x2\x2\x2)#\x3\x2\x2\x2)\'\x3\x2\x2\x2*\x37\x3"+
		"\x2\x2\x2+,\f\v\x2\x2,-\a\b\x2\x2-.\x5\x2\x2\f./\b\x2\x1\x2/\x36\x3\x2"+
		"\x2\x2\x30\x31\f\n\x2\x2\x31\x32\a\a\x2\x2\x32\x33\x5\x2\x2\v\x33\x34"+
		"\b\x2\x1\x2\x34\x36\x3\x2\x2\x2\x35+\x3\x2\x2\x2\x35\x30\x3\x2\x2\x2\x36"+
		"\x39\x3\x2\x2\x2\x37\x35\x3\x2\x2\x2\x37\x38\x3\x2\x2\x2\x38\x3\x3\x2"+
		"\x2\x2\x39\x37\x3\x2\x2\x2:;\x5\x2\x2\x2;<\a\x2\x2\x3<=\b\x3\x1\x2=\x5"+
		"\x3\x2\x2\x2\x5)\x35\x37";
    /// <summary>
    /// Static initializers run in textual order, so _serializedATN is already assigned when this
    /// runs; the one deserialized ATN is shared by every parser instance.
    /// </summary>
    public static readonly ATN _ATN =
      new ATNDeserializer().Deserialize(_serializedATN.ToCharArray());
  }
}
