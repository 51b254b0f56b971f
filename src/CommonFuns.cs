/*
 * Evaluates arithmetic formulas whose operands may be names looked up in a DataGridView. trans
 * turns an infix string ending in '#' into space-separated postfix text. compvalueStr swaps each
 * name in that text for the number in the grid row whose first cell matches it. compvalue runs the
 * numeric postfix text on a value stack to get a double. The formats chain together: trans pads
 * its result with '\0', which compvalueStr stops on, while compvalueStr's unpadded output makes
 * compvalue stop on length instead.
 */
using System;
using System.Windows.Forms;

namespace LsApp
{
    public static class CommonFuns
    {
        /// <summary>
        /// 中缀表达式  解析
        /// </summary>
        /// <param name="str">中缀表达式</param> 
        public static string trans(string str)
        {
            // An empty input gives an empty result before any indexing into str.
            if (str == "")
            {
                return "";
            }
            char[] stack1 = new char[1024];//存储后缀表达式
            char[] stack2 = new char[1024];//存储运算符
            char c;//获取表达式的字符
            int s2;
            // Slot 0 of stack2 is never written and stays '\0', so top2 == 0 means empty and the
            // loops that test stack2[top2] stop at the bottom.
            int top2 = 0;//stack2的栈顶
            s2 = 0;
            int num = 0;
            c = str[num];
            num++;
            // The input must end with '#'; num always points one past c, so str[num - 2] below is
            // the character before c.
            while (c != '#')
            {

                switch (c)
                {
                    case ' ':
                        break;
                    case '(':

                    // Full-width parentheses are treated the same as ASCII ones.
                    case '（':
                        top2++;
                        stack2[top2] = c;
                        break;
                    case ')':

                    case '）':

                        // Each popped operator is followed by a space, so a '-' does not run
                        // into the next operand as its sign.
                        while (stack2[top2] != '(' && stack2[top2] != '（')
                        {
                            stack1[s2] = stack2[top2];
                            top2--;
                            s2++;
                            stack1[s2] = ' ';
                            s2++;
                        }
                        // Drops the matching open parenthesis, which never reaches the output.
                        top2--;
                        break;
                    case '-':

                    case '+':
                        // A '+' or '-' is a sign rather than an operator when it is the first
                        // character (num == 1) or follows an open parenthesis directly; the sign
                        // and its operand are then copied straight out, so "(-3)" yields "-3 ".
                        if (num == 1 || str[num - 2] == '(' || str[num - 2] == '（')
                        {
                            stack1[s2] = c;
                            s2++;
                            c = str[num];
                            num++;
                            while (c != '(' && c != ')' && c != '（' && c != '）' && c != '+' && c != '-' && c != '*' && c != '/' && c != ' ' && c != '#')
                            {
                                stack1[s2] = c;
                                s2++;
                                c = str[num];
                                num++;
                            }
                            // Steps back so the delimiter that ended the operand is read again at
                            // the loop bottom.
                            num--;
                            stack1[s2] = ' ';
                            s2++;
                            break;
                        }

                        // Binary + and - rank lowest, so everything above the nearest open
                        // parenthesis is popped first; for "a*b+c" the '*' is written before '+'
                        // is pushed.
                        while (top2 != 0 && stack2[top2] != '(' && stack2[top2] != '（')
                        {
                            stack1[s2] = stack2[top2];
                            top2--;
                            s2++;
                            stack1[s2] = ' ';
                            s2++;
                        }

                        top2++;
                        stack2[top2] = c;
                        break;
                    case '*':

                    case '/':
                        // Only operators of the same level are popped, leaving + and - beneath;
                        // these pops are not followed by a space.
                        while (stack2[top2] == '*' || stack2[top2] == '/')
                        {
                            stack1[s2] = stack2[top2];
                            top2--;
                            s2++;
                        }
                        top2++;
                        stack2[top2] = c;
                        break;
                    default:

                        // Copies an operand up to the next delimiter, then steps back so the
                        // delimiter is handled on the next pass.
                        while (c != '(' && c != ')' && c != '（' && c != '）' && c != '+' && c != '-' && c != '*' && c != '/' && c != ' ' && c != '#')
                        {
                            stack1[s2] = c;
                            s2++;
                            c = str[num];
                            num++;
                        }
                        num--;
                        stack1[s2] = ' ';
                        s2++;
                        break;
                }
                c = str[num];
                num++;
            }
            // At '#' the remaining operators are written top first with no spaces between them;
            // "a+b*2#" ends up as "a b 2 *+ ".
            while (top2 != 0)
            {
                stack1[s2] = stack2[top2];
                top2--;
                s2++;
            }
            stack1[s2] = ' ';
            // new string(stack1) takes all 1024 chars, so everything after the final space is '\0'
            // padding.
            string tempstr = new string(stack1);
            return tempstr;
        }
        /// <summary>
        /// Operators and spaces are copied through; each operand token is looked up by the name in
        /// cell 0 and replaced with the number in cell 1.
        /// </summary>
        public static string compvalueStr(string sv, DataGridView dataGridView1)
        {
            if (sv == "") { return ""; }
            char c;
            int n = 0;
            char[] temp = new char[1024];
            string str = "";
            char[] s = sv.ToCharArray();
            c = s[n];
            n++;
            // Normally ends at the first '\0' of trans's padding; the length check at the bottom
            // covers unpadded input.
            while (c != '\0')
            {
                switch (c)
                {
                    case '+':
                        str += '+';
                        break;
                    case '-':
                        str += '-';
                        break;
                    case '*':
                        str += '*';
                        break;
                    case '/':
                        str += '/';
                        break;
                    case ' ':
                        str += ' ';
                        break;
                    default:
                        int tempn = 0; bool jishu = true;
                        // jishu stays true only when every character of the token is a digit or
                        // '.'.
                        while (c != '(' && c != ')' && c != '（' && c != '）' && c != '+' && c != '-' && c != '*' && c != '/' && c != ' ' && c != '#')
                        {
                            if (!(c >= '0' && c <= '9' || c == '.')) { jishu = false; }
                            temp[tempn] = c;
                            tempn++;
                            c = s[n];
                            n++;
                        }
                        string tempstr = new string(temp, 0, tempn);
                        foreach (DataGridViewRow row in dataGridView1.Rows)
                        {
                            // The search stops at the first row whose name cell is empty.
                            if (row.Cells[0].Value == null) { break; }
                            var v = row.Cells[0].Value.ToString();
                            if (v == tempstr)
                            {
                                if (row.Cells[1].Value == null) { str += "0"; }

                                try
                                {
                                    // A matched value is written with three decimals and a space,
                                    // so 2.5 becomes "2.500 "; a value that does not convert
                                    // becomes "0 ".
                                    double v2 = Convert.ToDouble(row.Cells[1].Value);
                                    str += v2.ToString("f3");
                                    str += " ";
                                }
                                catch (Exception)
                                {
                                    str += "0 ";
                                }
                                break;
                            }
                        }
                        // Numbers, made only of digits and '.', are copied through unchanged.
                        // Other names with no matching row are dropped.
                        if (jishu)
                        {
                            str += tempstr;

                            str += " ";
                        }
                        break;
                }
                // Skips the delimiter that ended a token, which trans always writes as a space;
                // the space appended with the token stands in for it.
                c = s[n];
                n++;

                // At the end of sv, the character just read is appended without being handled.
                if (n >= sv.Length)
                {
                    str += c;
                    break;
                }
            }
            return str;

        }
        /// <summary>
        /// 计算后缀表达式
        /// </summary>
        /// <param name="sv">后缀表达式</param>
        /// <returns>计算结果</returns>
        public static double compvalue(string sv)
        {
            if (sv.Trim() == "") { return 0; }
            // Slot 0 is unused and top indexes the top value, so each binary operator combines
            // num[top - 1] with num[top] and then drops top by one.
            double[] num = new double[1024];
            double temp;
            char c;
            int n = 0;
            int top = 0;
            char[] s = sv.ToCharArray();
            c = s[n];
            n++;
            while (c != '\0')
            {
                switch (c)
                {
                    case '+':
                        num[top - 1] = num[top - 1] + num[top];//加
                        top--;
                        break;
                    case '*':
                        num[top - 1] = num[top - 1] * num[top];//乘
                        top--;
                        break;
                    case '/':
                        // Division by zero makes the whole result 0.
                        if (num[top] != 0)
                        {
                            num[top - 1] = num[top - 1] / num[top];
                        }
                        else
                        {
                            return 0;
                        }
                        top--;
                        break;
                    case ' ':
                        break;
                    default:

                        // A '-' followed by a digit starts a negative number such as "-3.000";
                        // otherwise it is binary subtraction of the top two values.
                        if (c == '-')
                        {
                            if (s[n] < '0' || s[n] > '9')
                            {
                                num[top - 1] = num[top - 1] - num[top];
                                top--;
                                break;
                            }
                        }
                        temp = 0;
                        bool isDouble = false;
                        bool isFu = false;
                        // Builds the integer part digit by digit; a '-' only sets the sign.
                        while (c >= '0' && c <= '9' || c == '.' || c == '-')
                        {
                            if (c == '-') { isFu = true; c = s[n]; n++; }
                            else
                            {
                                temp = 10 * temp + c - '0';
                                c = s[n];
                                n++;
                                // At '.', c becomes the first fractional digit while n stays on
                                // it, and the integer loop ends.
                                if (c == '.')
                                {
                                    c = s[n];
                                    isDouble = true;
                                    break;
                                }
                            }
                        }
                        if (isDouble)
                        {
                            int count = 0;
                            // Each fractional digit is scaled by 10^count; for "2.5" temp goes
                            // from 2 to 2 + 5/10 = 2.5, leaving c on the delimiter with n pointing
                            // at it.
                            while (c >= '0' && c <= '9')
                            {
                                count++;
                                c = s[n];
                                temp = temp + (c - '0') / Math.Pow(10, count);
                                n++;
                                c = s[n];
                            }

                        }

                        top++;
                        if (isFu)
                            temp = -temp;
                        num[top] = temp;
                        break;
                }
                // After an integer, n is already past its delimiter, so this read skips it; after
                // a fraction it rereads the delimiter.
                c = s[n];
                n++;
                // Stops once n reaches the length, so the last character, the trailing space, is
                // never handled.
                if (n >= sv.Length)
                { break; }
            }
            // The answer is the last value left on the stack; "3 4 2 *+ " gives 4 * 2 = 8, then 3
            // + 8 = 11.
            return num[top];
        }
    }
}
