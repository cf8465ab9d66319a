/*
 * Evaluates an arithmetic or logical expression and returns the decimal result as text, or an
 * empty string if any step throws. SplitString turns the input into number, operator and bracket
 * tokens. SetPriorities then removes the brackets and gives each operator its base priority plus
 * 10 for every enclosing open bracket. Calc repeatedly takes the highest-priority operator,
 * leftmost on ties, applies it to its neighbouring numbers and puts the result in their place
 * until no operator remains.
 */
using System;
using System.Collections;

namespace CybeRix.Greplace.StandardPlugin
{
	[LocalizedEvaluator("calcEvaluator", "calc")]
	[LocalizedEvaluatorUsage("calc", "${calc: }")]
	public class CalcEvaluator : IEvaluator
	{
		private enum TokenType
		{
			Number,
			Operator,
			Bracket
		}

		private class Token
		{
			public decimal Value;
			public TokenType Type;
			public int Priority;

			public Token (decimal value, TokenType type )
			{
				Value = value;
				Type = type;
				Priority = 0;
			}
		}

		private static readonly char[] Operators;
		private static readonly int[] Priorities;

		static CalcEvaluator()
		{
			// Operators and Priorities are parallel arrays: an operator token stores its index
			// here, and the same index gives its base priority, so ` (power) and @ (logarithm)
			// bind tightest and | and & loosest.
			Operators = new char[] { '`', '@', '*', '/', '%', '+', '-', '=', '!', '<', '>', '|', '&' };
			Priorities = new int[] { 5, 5, 4, 4, 4, 3, 3, 2, 2, 2, 2, 1, 1 };
		}

		public string Evaluate ( IGreppedText text, System.Text.RegularExpressions.Match match, string input )
		{
			try
			{
				return Calc( SplitString(input) );
			}
			catch ( Exception )
			{
				return string.Empty;
			}
		}

		private static string Calc ( ArrayList tokens )
		{
			SetPriorities(tokens);

			while ( true )
			{
				int index = FindPrimaryOperator(tokens);
				if ( index < 0 ) break;
				// An operator followed by another, as in "2*-3", waits for the one after it, which
				// has no left operand: -3 first, then 2*-3.
				while ( index != tokens.Count - 1 && ((Token)tokens[index+1]).Type == TokenType.Operator ) ++index;
				// With no number on the left, as in "-3", the left operand is taken as 0, so "-3"
				// evaluates as 0-3.
				bool hasLeftOperand = index != 0 && ((Token)tokens[index-1]).Type == TokenType.Number;

				decimal result = 0;
				decimal leftOperand = ( hasLeftOperand ? ((Token)tokens[index-1]).Value : 0 );
				decimal rightOperand = ( index != tokens.Count - 1 ? ((Token)tokens[index+1]).Value : 0 );

				// An operator token's Value holds its index into Operators, not the character
				// itself.
				switch ( Operators[ (int)((Token)tokens[index]).Value ] )
				{
					case '`':
						// The double result is cast back to decimal, which throws on NaN, infinity
						// or out-of-range values; Evaluate turns that into an empty string.
						result = (decimal)Math.Pow( (double)leftOperand, (double)rightOperand );
						break;

					case '@':
						// The right operand is the base, so "8@2" gives 3.
						result = (decimal)Math.Log( (double)leftOperand, (double)rightOperand );
						break;

					case '*':
						result = leftOperand * rightOperand;
						break;

					case '/':
						// A zero divisor throws DivideByZeroException, which Evaluate also turns
						// into an empty string.
						result = leftOperand / rightOperand;
						break;

					case '%':
						result = leftOperand % rightOperand;
						break;

					case '+':
						result = leftOperand + rightOperand;
						break;

					case '-':
						result = leftOperand - rightOperand;
						break;

					case '=':
						result = ( leftOperand == rightOperand ? 1 : 0 );
						break;

					case '!':
						result = ( leftOperand != rightOperand ? 1 : 0 );
						break;

					case '<':
						result = ( leftOperand < rightOperand ? 1 : 0 );
						break;

					case '>':
						result = ( leftOperand > rightOperand ? 1 : 0 );
						break;

					case '|':
						// Any nonzero operand counts as true, and results are 1 or 0.
						result = ( leftOperand == 0 && rightOperand == 0 ) ? 0 : 1;
						break;

					case '&':
						result = ( leftOperand == 0 || rightOperand == 0 ) ? 0 : 1;
						break;
				}

				// The right operand is removed first so that index still points at the operator;
				// for [2,*,3] this gives [2,*], then [2,6], then [6].
				if ( index != tokens.Count -1 ) tokens.RemoveAt( index+1 );
				tokens[index] = new Token( result, TokenType.Number );
				if ( hasLeftOperand ) tokens.RemoveAt( index-1 );
			}

			// An empty token list throws here, so empty input yields an empty string.
			return ((Token)tokens[0]).Value.ToString();
		}

		private static ArrayList SplitString ( string input )
		{
			ArrayList tokens = new ArrayList();
			int pos = 0;

			while ( pos < input.Length )
			{
				// Letters only continue a number and cannot start one, so a lone letter is skipped
				// as an unknown operator.
				if ( char.IsNumber(input[pos]) || input[pos] == '.' || input[pos] == ',' )
				{
					// number part
					int start = pos;
					// Letters stay in the run so that 0x, 0o and 0b numbers reach the conversion below.
					while ( pos < input.Length &&
						( char.IsNumber(input[pos]) || char.IsLetter(input[pos]) || input[pos] == '.' || input[pos] == ',' ) ) ++pos;

					try
					{
						string number = input.Substring(start, pos-start);
						decimal value = 0;
						if ( number.StartsWith("0x") )
							value = Convert.ToInt64( number.Substring( 2 ), 16 );
						else if ( number.StartsWith("0o") )
							value = Convert.ToInt64( number.Substring( 2 ), 8 );
						else if ( number.StartsWith("0b") )
							value = Convert.ToInt64( number.Substring( 2 ), 2 );
						else
							value = Decimal.Parse( number, System.Globalization.NumberStyles.Any );
						tokens.Add( new Token( value, TokenType.Number ) );
					}
					catch
					{
						// An unparseable run such as "12abc" becomes 0 instead of failing the
						// whole expression.
						tokens.Add( new Token( 0, TokenType.Number ) );
					}
				}
				else if ( input[pos] == '(' || input[pos] == ')' )
				{
					// bracket
					tokens.Add( new Token( input[pos], TokenType.Bracket ) );
					++pos;
				}
				else
				{
					// operator
					for ( int i = 0 ; i < Operators.Length ; ++i )
					{
						// Characters not in Operators, such as spaces, add no token and are
						// skipped.
						if ( Operators[i] == input[pos] )
						{
							tokens.Add( new Token( i, TokenType.Operator ) );
						}
					}

					++pos;
				}
			}

			return tokens;
		}

		private static void SetPriorities ( ArrayList tokens )
		{
			// set priorities
			int inBracket = 0;

			for ( int i = 0 ; i < tokens.Count ; ++i )
			{
				Token token = (Token)tokens[i];
				if ( token.Type == TokenType.Bracket )
				{
					// bracket
					inBracket += ( token.Value == '(' ? 10 : -10 );
					// Stepping i back after the removal keeps the next token from being skipped;
					// in "(1+2)*3", + gets 10+3=13 and * gets 4, so the sum runs first.
					tokens.RemoveAt(i);
					--i;
				}
				else if ( token.Type == TokenType.Operator )
				{
					// operator
					token.Priority = inBracket + Priorities[ (int)token.Value ];
				}
			}
		}

		private static int FindPrimaryOperator ( ArrayList tokens )
		{
			int index = -1;
			// Starting at 0 with a strict comparison means the leftmost of equal priorities wins,
			// so "8-2-1" is (8-2)-1 = 5.
			int primaryPriority = 0;
			for ( int i = 0 ; i < tokens.Count ; ++i )
			{
				Token token = (Token)tokens[i];
				if ( token.Type == TokenType.Operator && token.Priority > primaryPriority )
				{
					primaryPriority = token.Priority;
					index = i;
				}
			}

			return index;
		}
	}
}
