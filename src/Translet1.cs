using System.Text;

namespace fontSearchRiceStringBulder
{
    /// <summary>
    /// Converts text typed with the LTibetan font to Unicode Tibetan through one long chain of
    /// replacements over the whole string.
    /// </summary>
    public class Translet1
    {
        /// <summary>
        /// Each row sees the output of all rows before it, so order decides the result. Every ASCII
        /// letter and digit and most punctuation are keys, so Latin text in the input is converted
        /// too, not kept. An empty or null input gives an empty string.
        /// </summary>
        public string ConvertLTibetanToUnicode(string englishWord = "")
        {
            string chunnu = englishWord;

            var word = new StringBuilder(chunnu);
            word.Replace("ྭ", "ྜྲ");
            word.Replace("?", "ཧྲ");
            word.Replace("ChrW(&H201C)", "ྡ");
            word.Replace("ChrW(&H201D)", "རྡ");
            word.Replace("ChrW(&H2019)", "རྣ");
            word.Replace("ChrW(&H2211)", "ཁྱ");
            word.Replace("ChrW(&H3A9)", "ཱ");
            word.Replace("!", "།");
            word.Replace("#", "ི");
            word.Replace("$", "ུ");
            word.Replace("%", "ུ");
            word.Replace("&", "ུ");
            word.Replace("'", "ཧྲ");
            word.Replace("(", "ོ");
            word.Replace(")", "༄༅");
            word.Replace("*", "ེ");
            word.Replace("+", "ྃ");
            word.Replace(",", "ཨ");
            // The hyphen becomes the tsheg ་.
            word.Replace("-", "་");
            word.Replace(".", "ཕ༹");
            word.Replace("/", "བ༹");
            // Digits map one to one to Tibetan digits, so "305" becomes "༣༠༥".
            word.Replace("0", "༠");
            word.Replace("1", "༡");
            word.Replace("2", "༢");
            word.Replace("3", "༣");
            word.Replace("4", "༤");
            word.Replace("5", "༥");
            word.Replace("6", "༦");
            word.Replace("7", "༧");
            word.Replace("8", "༨");
            word.Replace("9", "༩");
            word.Replace(":", "ཟ");
            word.Replace(";", "ཟ");
            word.Replace("<", "རྞ");
            word.Replace("=", "ཾ");
            word.Replace(">", "ཥ");
            // "@" is deleted; the same holds for every row that maps to an empty string.
            word.Replace("@", "");
            // Upper- and lower-case letters mostly share a result, e.g. A and a both give པ. Where
            // they differ, the capital often gives a subjoined or stacked form: R gives གྱ while r
            // gives ང.
            word.Replace("A", "པ");
            word.Replace("B", "ཤ");
            word.Replace("C", "ྲ");
            word.Replace("D", "བ");
            word.Replace("E", "ག");
            word.Replace("F", "མ");
            word.Replace("G", "ཙ");
            word.Replace("H", "ཚ");
            word.Replace("I", "ྙ");
            word.Replace("J", "ཛ");
            word.Replace("K", "ྭ");
            word.Replace("L", "ྀ");
            word.Replace("M", "ཧ");
            word.Replace("N", "ས");
            word.Replace("O", "ཏ");
            word.Replace("P", "ཧཱུྃ");
            word.Replace("Q", "ཀ");
            word.Replace("R", "གྱ");
            word.Replace("S", "ཕ");
            word.Replace("T", "ཾ");
            word.Replace("U", "ཇ");
            word.Replace("V", "ལ");
            word.Replace("W", "ཀྱ");
            word.Replace("X", "ྱ");
            word.Replace("Y", "རྩྱ");
            word.Replace("Z", "ཱ");
            word.Replace("[", "ད");
            word.Replace("\\", "ཏྲ");
            word.Replace("]", "ན");
            word.Replace("^", "ུ");
            word.Replace("_", "༈");
            word.Replace("`", "ཡ");
            word.Replace("a", "པ");
            word.Replace("b", "ཤ");
            word.Replace("c", "ར");
            word.Replace("d", "བ");
            word.Replace("e", "ག");
            word.Replace("f", "མ");
            word.Replace("g", "ཙ");
            word.Replace("h", "ཚ");
            word.Replace("i", "ཉ");
            word.Replace("j", "ཛ");
            word.Replace("k", "ཝ");
            word.Replace("l", "ཞ");
            word.Replace("m", "ཧ");
            word.Replace("n", "ས");
            word.Replace("o", "ཏ");
            word.Replace("p", "ཐ");
            word.Replace("q", "ཀ");
            word.Replace("r", "ང");
            word.Replace("s", "ཕ");
            word.Replace("t", "ཅ");
            word.Replace("u", "ཇ");
            word.Replace("v", "ལ");
            word.Replace("w", "ཁ");
            word.Replace("x", "ཡ");
            word.Replace("y", "ཆ");
            word.Replace("z", "འ");
            word.Replace("{", "ད");
            word.Replace("|", "ན");
            word.Replace("}", "྄");
            word.Replace("~", "ྶ");
            // From here the keys are non-ASCII characters as they appear in the string, and
            // several different keys give the same Tibetan output.
            word.Replace("‚", "༄");
            word.Replace("ƒ", "ྨ");
            word.Replace("„", "ཁྲ");
            word.Replace("…", "རྞ");
            word.Replace("†", "ྕ");
            word.Replace("‡", "ཎྱ");
            word.Replace("ˆ", "ྟྭ");
            word.Replace("‰", "རྒ");
            word.Replace("‹", "ི");
            word.Replace("Œ", "རྐ");
            word.Replace("\uF8FF", "ྭ");
            word.Replace("ChrW(&H2018)", "ྣ");
            word.Replace("”", "རྡ");
            word.Replace("o", "");
            word.Replace("-", "");
            word.Replace("_", "ᨏ");
            word.Replace("˜", "ཧྱ");
            word.Replace("™", "ཥ");
            word.Replace("š", "");
            word.Replace("›", "རྒ");
            word.Replace("œ", "ྐ");
            word.Replace("ž", "");
            word.Replace("Ÿ", "རྡ");
            word.Replace("¡", "ཥ");
            word.Replace("¢", "རྒ");
            word.Replace("£", "ཊ");
            word.Replace("¤", "རྐ");
            word.Replace("¥", "ཋྱ");
            word.Replace("¦", "");
            word.Replace("§", "ཌ");
            word.Replace("¨", "ྗ");
            word.Replace("©", "ྩ");
            word.Replace("ª", "ᨐ");
            word.Replace("«", "ྲ");
            word.Replace("(\u00AD", "ོ");
            // Soft hyphens (U+00AD) are removed.
            word.Replace("\u00AD", "");
            word.Replace("®", "ྔ");
            word.Replace("¯", "ཋ");
            word.Replace("°", "ེ");
            word.Replace("±", "ཾ");
            word.Replace("²", "");
            word.Replace("³", "");
            word.Replace("´", "ྒ");
            word.Replace("µ", "ྷ");
            word.Replace("¸", "ྼ");
            word.Replace("¹", "");
            word.Replace("º", "༔");
            word.Replace("»", "ཋྱ");
            word.Replace("¼", "");
            word.Replace("¿", "ྷྱ");
            word.Replace("À", "ྀ");
            word.Replace("Á", "རྠ");
            word.Replace("Â", "རྔ");
            word.Replace("Ã", "ཻ");
            word.Replace("Ä", "རྦ");
            word.Replace("Å", "རྤ");
            word.Replace("Æ", "ྟྱ");
            word.Replace("Ç", "ྑྱ");
            word.Replace("È", "རྙ");
            word.Replace("É", "ྜྲ");
            word.Replace("Ê", "ངྲ");
            word.Replace("Ë", "རྗ");
            word.Replace("Ì", "རྩ");
            word.Replace("Í", "རྣ");
            word.Replace("Î", "རྦ");
            word.Replace("Ï", "རྨ");
            word.Replace("Ð", "");
            word.Replace("Ñ", "ཉྱ");
            word.Replace("Ò", "རྗ");
            word.Replace("Ó", "རྟ");
            word.Replace("Ô", "རྫ");
            word.Replace("Õ", "ཽ");
            word.Replace("Ö", "ྑ");
            word.Replace("×", "");
            word.Replace("Ø", "རྟ");
            word.Replace("Ù", "ྻ");
            word.Replace("Ú", "ཉྲ");
            word.Replace("Û", "ྰ");
            word.Replace("Ü", "ིཾ");
            word.Replace("Ý", "");
            word.Replace("Þ", "");
            word.Replace("ß", "ྥ");
            word.Replace("à", "རྵ");
            word.Replace("á", "ེཾ");
            word.Replace("â", "ཊྱ");
            word.Replace("ã", "ང");
            word.Replace("ä", "ཎ");
            word.Replace("å", "ྤ");
            word.Replace("æ", "ཛྱ");
            word.Replace("ç", "ྲ");
            word.Replace("è", "ཌ");
            word.Replace("é", "ཊ");
            word.Replace("ê", "ྞ");
            word.Replace("ë", "ཁ");
            word.Replace("ì", "ཉ");
            word.Replace("í", "ངྱ");
            word.Replace("î", "ཉྱ");
            word.Replace("ï", "ནྱ");
            word.Replace("ð", "");
            word.Replace("ñ", "དྱ");
            word.Replace("ò", "རྨ");
            word.Replace("ó", "ཏྱ");
            word.Replace("ô", "ཊྱ");
            word.Replace("õ", "ཊ");
            word.Replace("ö", "ྷ");
            word.Replace("÷", "ྷྲ");
            word.Replace("ø", "ྟ");
            word.Replace("ù", "ཌ");
            word.Replace("ú", "ཋ");
            word.Replace("û", "ཎ");
            word.Replace("ü", "ཥ");
            // ý and þ both give the tsheg, like the hyphen above.
            word.Replace("ý", "་");
            word.Replace("þ", "་");
            word.Replace("ÿ", "ཊྲ");
            word.Replace("»", "ཟ");
            word.Replace("I", "ཤྱ");
            word.Replace("ˇ", "ཛྲ");
            word.Replace("˘", "ྟྲ");
            word.Replace("˙", "ྪ");
            word.Replace("˚", "ྭ");
            word.Replace("ÿ", "་");
            word.Replace("˛", "ར");
            word.Replace("˝", "རྱ");
            word.Replace("Σ", "ཁྱ");
            word.Replace("Ω", "ྰ");
            word.Replace("π", "ྠ");
            word.Replace("∂", "ྦ");
            word.Replace("∆", "ཛ");
            word.Replace("∏", "ཐྱ");
            word.Replace("∕", "ཥྱ");
            word.Replace("∙", "ོ");
            word.Replace("√", "ླ");
            word.Replace("∞", "ྛ");
            word.Replace("∫", "ྴ");
            word.Replace("≈", "ྱ");
            word.Replace("≠", "ཿ");
            word.Replace("≤", "ཌྲ");
            word.Replace("≥", "ྵྲ");
            word.Replace("◊", "ྡྲ");
            word.Replace("\uF002", "ཌྱ");
            word.Replace("’", "རྣ");
            word.Replace("“", "ྡ");
            word.Replace("μ", "ྷ");
            word.Replace("∑", "ཁྱ");
            word.Replace("‘", "ྣ");
            chunnu = word.ToString();

            return chunnu;
        }
    }
}
