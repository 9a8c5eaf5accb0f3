/*
 * Transliterates Latin-letter text into Persian script, one input character at a time, into a
 * single result string. Most letters append a fixed Persian letter. Some pairs of letters are read
 * as a digraph: the second letter looks back at the previous input character and replaces the last
 * output character instead of appending. For example, "shir" becomes س, then ش once 'h' follows
 * 's', then ی and ر are appended. Characters with no case are copied through unchanged.
 */
namespace FiFa
{
    class Convertor
    {
        /// <summary>
        /// The lookback rules depend on the previous input character having added exactly one
        /// output character. That holds for every letter a rule checks, so each Substring call only
        /// drops that one character.
        /// </summary>
        public static string ConvertToFinglish(string sourceText)
        {
            // Starts as null rather than empty. String concatenation treats null as empty, so an
            // empty input returns null, not "".
            string result = null;
            for (int index = 0; index < sourceText.Length; index++)
            {
                switch (sourceText[index])
                {
                    // A single 'a' adds a short vowel mark. A second 'a' replaces that mark with
                    // the long letter, so "aa" ends as one ا.
                    case 'a':
                        if(index != 0 && sourceText[index - 1] == 'a')
                            result = result.Substring(0, result.Length - 1) + 'ا';
                        else
                            result += "َ";
                        break;
                    case 'A':
                        result += "آ";
                        break;
                    case 'b':
                        result += "ب";
                        break;
                    case 'c':
                        result += "ث";
                        break;
                    case 'd':
                        result += "د";
                        break;
                    case 'e':
                        if(index != 0 && sourceText[index - 1] == 'e')
                            result = result.Substring(0, result.Length - 1) + 'ه';
                        else
                            result += "ِ";
                        break;
                    case 'E':
                        result += "ع";
                        break;
                    case 'f':
                        result += "ف";
                        break;
                    case 'g':
                        // Handled before 'h' looks back. So "gh" gives ق, and 'G' has no case of
                        // its own: default copies it, and a following 'h' replaces it with غ.
                        result = result + 'گ';
                        break;
                    case 'h':
                        // Only the first matching previous letter counts. An 'h' after any other
                        // character, or at the very start, appends ه.
                        if(index != 0 && sourceText[index - 1] == 'c')
                            result = result.Substring(0, result.Length - 1) + 'چ';
                        else if(index != 0 && sourceText[index - 1] == 'g')
                            result = result.Substring(0, result.Length - 1) + 'ق';
                        else if(index != 0 && sourceText[index - 1] == 'G')
                            result = result.Substring(0, result.Length - 1) + 'غ';
                        else if(index != 0 && sourceText[index - 1] == 'k')
                            result = result.Substring(0, result.Length - 1) + 'خ';
                        else if(index != 0 && sourceText[index - 1] == 'j')
                            result = result.Substring(0, result.Length - 1) + 'ژ';
                        else if(index != 0 && sourceText[index - 1] == 's')
                            result = result.Substring(0, result.Length - 1) + 'ش';
                        else
                            result = result + 'ه';
                        break;
                    case 'H':
                        result = result + 'ح';
                        break;
                    // After 'e' this replaces whatever the 'e' produced, the kasra or ه, with ئ.
                    // Otherwise it appends ی.
                    case 'i':
                        if (index != 0 && sourceText[index - 1] == 'e')
                            result = result.Substring(0, result.Length - 1) + 'ئ';
                        else
                            result = result + 'ی';
                        break;
                    case 'I':
                        result += "ای";
                        break;
                    case 'j':
                        result += "ج";
                        break;
                    case 'k':
                        result += "ک";
                        break;
                    case 'l':
                        result += "ل";
                        break;
                    case 'm':
                        result += "م";
                        break;
                    case 'n':
                        result += "ن";
                        break;
                    // Doubled 'o' works like doubled 'a': the short mark from the first 'o'
                    // becomes و.
                    case 'o':
                        if (index != 0 && sourceText[index - 1] == 'o')
                            result = result.Substring(0, result.Length - 1) + 'و';
                        else
                            result += "ُ";
                        break;
                    case 'p':
                        result += "پ";
                        break;
                    case 'r':
                        result += "ر";
                        break;
                    case 's':
                        result += "س";
                        break;
                    case 'S':
                        result += "ص";
                        break;
                    case 't':
                        result += "ت";
                        break;
                    case 'T':
                        result += "ط";
                        break;
                    // 'u' and 'v' give the same letter, so the conversion cannot be reversed for
                    // these two.
                    case 'u':
                        result += "و";
                        break;
                    case 'v':
                        result += "و";
                        break;
                    case 'w':
                        // Adds no character. It only turns a null result into "", so input made
                        // only of 'w' returns an empty string rather than null.
                        result = result ?? "";
                        break;
                    case 'x':
                        result += "س";
                        break;
                    case 'y':
                        result += "ی";
                        break;
                    case 'z':
                        result += "ز";
                        break;
                    case 'Z':
                        result += "ذ";
                        break;
                    // Digits, spaces, punctuation and letters with no case, such as 'q' or
                    // uppercase 'B', pass through as they are.
                    default:
                        result = result + sourceText[index];
                        break;
                }
                
            }
            // Null when the input was empty.
            return result;
        }
    }
}
