using System;
using System.Text;
namespace Game.Utility
{
    public static class GTransWordsFunc
    {
        private static Encoding m_Big5;

        // Server text is Big5. With bToSimplified the text also goes to simplified Chinese
        // (the notice passes false and converts it itself after its own edits).
        public static string GetString(byte[] bytes, bool bToSimplified)
        {
            if (m_Big5 == null)
            {
                Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                m_Big5 = Encoding.GetEncoding("big5");
            }
            string str = m_Big5.GetString(bytes);
            if (bToSimplified)
                GBig5Fun.Instance.TryToSimplified(ref str);
            return str;
        }
    }
}
