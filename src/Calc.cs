/*
 * Runs a button-driven calculator: digit, point, sign, backspace, operator, result and clear keys
 * each go to a public method that does nothing until start is true. Each key updates the typed
 * text in indInputText and sends it through ToIndicatorS; results and clears go through
 * ToIndicator. When an operator or the result key is pressed, the text is parsed into operand_1
 * and applied to operand_0 with the stored operation. A set of flags shared by all methods tracks
 * where a key falls in the chain: after a result, after an operator, or inside a fraction.
 */
using System;

namespace GlassCalc
{
    class Calc
    {
        /// <summary>
        /// Last computed value; doAC sets it to 0, and a new operator or a repeated result key
        /// after a result reads it back as the left operand.
        /// </summary>
        public double res;
        /// <summary>
        /// ToIndicator takes no argument and is called after each evaluation and each displaying
        /// clear; ToIndicatorS receives the current input text.
        /// </summary>
        voidFvoid ToIndicator;
        voidFstr ToIndicatorS;

        /// <summary>
        /// Every public key method returns at once while this is false.
        /// </summary>
        public bool start = false;
        /// <summary>
        /// pressedResult adds one on each call, even when there is nothing to evaluate, and every
        /// other key except unary minus resets it, so it counts consecutive result presses.
        /// </summary>
        public int OKcounter = 0, OKmax = 5;

        /// <summary>
        /// operand_0 is the left operand; operand_1 is the number being entered and then the right
        /// operand.
        /// </summary>
        double operand_0 = 0, operand_1 = 0;
        bool wasPoint = false;
        /// <summary>
        /// Place value of the next fractional digit, starting at 1 and divided by 10 before each
        /// one.
        /// </summary>
        double power = 1;
        /// <summary>
        /// A space means no operator has been chosen, and pressedResult then does nothing.
        /// </summary>
        char operation = ' ';
        bool secondOp = false;
        bool wasRes = false;
        bool wasOper = false;
        bool chainBegin = true;
        bool nowPressedEnter = false;
        bool nowWasClear = true;

        string indInputText = "";
        bool nowWasPoint = false;
        bool inputMinus = false;
        char decPoint = '.';

        public delegate void voidFstr(string S);
        public delegate void voidFvoid();

        public Calc(voidFvoid ToIndicator, voidFstr ToIndicatorS)
        {
            this.ToIndicator = ToIndicator;
            this.ToIndicatorS = ToIndicatorS;

            testOnPoint();
            doAC(false);
        }
        public void SetNum(string strN)
        {
            if (!start)
                return;

            OKcounter = 0;

            if (nowPressedEnter)
            {
                doAC(true);
                nowPressedEnter = false;
            }

            // The value built below is overwritten by parsing indInputText when an operator is
            // pressed, and also at the result key unless a result was just shown.
            int curN = int.Parse(strN);
            wasOper = false;

            if (wasRes)
            {
                wasRes = false;
                operand_1 = 0;
            }

            if (wasPoint)
            {
                // Typing 2 then 5 after "1." gives power 0.1 and then 0.01, so operand_1 goes 1,
                // 1.2, 1.25.
                power /= 10;

                if (operand_1 >= 0)
                    operand_1 += curN * power;
                else
                    operand_1 -= curN * power;
            }
            else
            {
                operand_1 = operand_1 * 10 + curN;
            }

            indInputText += curN.ToString();
            ToIndicatorS(indInputText);

        }

        public void pressedPoint()
        {
            if (!start) return;
            // A point typed right after a result starts a new calculation, as a digit does.
            if (nowPressedEnter)
            {
                doAC(true);
                nowPressedEnter = false;
            }
            // Only one point is allowed per number.
            if (wasPoint)
                return;
            OKcounter = 0;

            if (nowWasPoint) return;

            // "" becomes "0." and "-" becomes "-0.".
            if (indInputText == "" || indInputText == "-")
                indInputText += "0";
            indInputText += decPoint;
            wasPoint = true;
            wasOper = false;

            ToIndicatorS(indInputText);
        }

        public void SetOperation(string strOp)
        {
            if (!start)
            {
                return;
            }

            OKcounter = 0;
            // Empty or unparseable text gives 0 here.
            operand_1 = ConvertToOperand(indInputText);
            inputMinus = false;
            indInputText = "";
            nowWasPoint = false;

            char curOp = System.Convert.ToChar(strOp);
            if (nowPressedEnter)
            {
                nowPressedEnter = false;
                operand_0 = res;
                operand_1 = 0;
                operation = curOp;
                // The next operator evaluates this one, and a new entry may take a point again.
                chainBegin = false;
                wasOper = true;
                wasPoint = false;
                power = 1;
            }
            else
            {
                // The pending operation is evaluated first, when a number was typed since the last
                // operator: 2 + 3 × leaves operand_0 at 5, and 5 - 0 × leaves it at 5.
                if (!wasOper && !chainBegin)
                {
                    doPressedResult();
                    operand_1 = res;
                }
                indInputText = "";
                chainBegin = false;

                operation = curOp;
                // When two operators are pressed in a row, wasOper is true and only the operation
                // changes: 5 + × keeps operand_0 at 5 and multiplies.
                if (!wasOper)
                    operand_0 = operand_1;
                wasOper = true;
                operand_1 = 0;
                wasPoint = false;
                power = 1;
                // Allows pressedResult to evaluate from now on.
                secondOp = true;

                if (wasRes)
                {
                    operand_0 = res;
                    operand_1 = 0;
                    wasPoint = false;
                    power = 1;
                    wasRes = false;
                }
            }
        }

        public void pressedResult()
        {
            if (!start)
                return;

            OKcounter++;

            if (!secondOp || operation == ' ')
                return;

            // After a result, operand_1 keeps its last value, so pressing the key again repeats
            // the last step: 2 + 3 gives 5, then 8.
            if (!wasRes)
            {
                operand_1 = ConvertToOperand(indInputText);
            }
            inputMinus = false;
            indInputText = "";
            nowWasPoint = false;

            nowPressedEnter = true;

            doPressedResult();
            chainBegin = true;
        }
        private void doPressedResult()
        {
            if (wasRes)
                operand_0 = res;
            switch (operation)
            {
                case '+':
                    res = operand_0 + operand_1;
                    break;
                case '-':
                    res = operand_0 - operand_1;
                    break;
                case '×':
                    res = operand_0 * operand_1;
                    break;
                case '÷':
                    // Division by zero in double arithmetic gives infinity or NaN and raises no
                    // exception.
                    res = operand_0 / operand_1;
                    break;
                // Any operator character other than the four above gives the remainder.
                default:
                    res = operand_0 % operand_1;
                    break;
            }
            ToIndicator();

            wasRes = true;
        }

        public void pressedAC()
        {
            doAC();
        }
        /// <summary>
        /// Passing false skips the ToIndicator call; operation, wasRes and wasOper are left as they
        /// are.
        /// </summary>
        private void doAC(bool clearInd = true)
        {
            if (!start)
                return;

            OKcounter = 0;
            inputMinus = false;
            indInputText = "";

            nowWasClear = true;

            res = 0;
            chainBegin = true;
            operand_1 = operand_0 = 0;
            wasPoint = false;
            power = 1;
            // pressedResult does nothing until an operator is pressed again.
            secondOp = false;

            if (clearInd)
                ToIndicator();
            return;
        }

        public void pressedBcSp()
        {
            if (!start)
                return;

            OKcounter = 0;

            try
            {
                // On empty text Substring throws, and the catch leaves the text and operands
                // unchanged.
                indInputText = indInputText.Substring(0, indInputText.Length - 1);
                inputMinus = indInputText.StartsWith("-");
                if (wasPoint)
                {
                    power *= 10;
                    // Drops the last fractional digit: 1.25 with power 0.01 becomes power 0.1 and
                    // (int)12.5 × 0.1, giving 1.2.
                    operand_1 = (int)(operand_1 / power) * power;
                    if (power >= 1)
                        wasPoint = false;
                }
                else
                {
                    // Integer division drops the last digit: 123 becomes 12.
                    operand_1 = (int)operand_1 / 10;
                }
            }
            catch { }

            ToIndicatorS(indInputText);

        }
        public void pressedUnMin()
        {
            if (!start)
                return;
            if (nowPressedEnter)
            {
                doAC(true);
                nowPressedEnter = false;
            }

            // Only the text carries the sign; the number is taken from it when an operator or the
            // result key parses it.
            inputMinus = !inputMinus;

            if (inputMinus)
            {
                indInputText = "-" + indInputText;
            }
            else if (indInputText.StartsWith("-"))
            {
                indInputText = indInputText.Substring(1);
            }

            ToIndicatorS(indInputText);
        }

        private void testOnPoint()
        {
            try
            {
                double i = Convert.ToDouble("1.5");
                // Where '.' groups digits, "1.5" parses as 15.
                decPoint = i == 1.5 ? '.' : ',';
            }
            catch
            {
                // The decimal point becomes ',' if parsing "1.5" under the current culture throws.
                decPoint = ',';
            }
        }
        private double ConvertToOperand(string op)
        {
            try
            {
                return Convert.ToDouble(op);
            }
            catch
            {
                return 0;
            }
        }
    }
}
