// Grammar of the SLC rule predicates; the ATN of PredicateExpressionGrammarParser and the lexer are generated from it
// (tool: Antlr4.CodeGenerator 4.6.6, -Dlanguage=CSharp_v4_5 -package DALDATIX.Core.DAL.SLC -no-listener). The empty actions hold
// the places of the parser's actions.
grammar PredicateExpressionGrammar;

lExpr returns [LogicalExpressionFunction result]
  : U_OP expr2=lExpr {}
  | lexpr3=lExpr AND rexpr3=lExpr {}
  | lexpr13=lExpr OR rexpr13=lExpr {}
  | BRACKET_LEFT expr4=lExpr BRACKET_RIGHT {}
  | id5=ID op5=C_OP number5=NUMBER {}
  | id6=ID op6=AC_OP number6=NUMBER {}
  | id7=ID op7=C_OP EMPTY {}
  | id8=ID op8=C_OP BRACKET_LEFT expr8=lExpr BRACKET_RIGHT {}
  | id9=ID op9=C_OP const9=L_CONST {}
  | const1=L_CONST {}
  ;

parse returns [LogicalExpressionFunction result]
  : expr10=lExpr EOF {}
  ;

WS : [ \t\r\n]+ -> skip ;
BRACKET_LEFT : '(' ;
BRACKET_RIGHT : ')' ;
NUMBER : '-'? [0-9]+ ([.,] [0-9]+)? ;
OR : [oO][rR] ;
AND : [aA][nN][dD] ;
L_CONST : [tT][rR][uU][eE] | [fF][aA][lL][sS][eE] ;
EMPTY : [eE][mM][pP][tT][yY] | [nN][uU][lL][lL] ;
U_OP : '!' ;
C_OP : '=' | '!=' | '<>' ;
AC_OP : '>' | '>=' | '<' | '<=' ;
ID : [a-zA-Z\u0400-\u04FF0-9_]+ ;
