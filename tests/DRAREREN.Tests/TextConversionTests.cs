/*
 * Unit tests pin the exact output of the text converters (TextTransfer, Keywords, Pinyin,
 * UBBTransfer, HtmlFetcher) on small inputs. Each test feeds a fixed string to static calls, or to
 * one HtmlFetcher instance, and compares the full result, so any change in escaping, line breaks
 * or spacing fails a test.
 */
using System.Text;
using DRAREREN;
using Xunit;

namespace DRAREREN.Tests
{
    public class TextConversionTests
    {
        // say "hi" $x @y / C:\dir
        private const string Lines = "say \"hi\" $x @y\r\nC:\\dir\r\n";

        [Fact]
        public void TextBecomesCodeThatYieldsItsLines()
        {
            // Each target language escapes differently. C#, JavaScript, ASPX and JSP
            // backslash-escape quotes and backslashes. ASP, VB.NET and the VBScript-style function
            // double the quotes and keep backslashes as they are. PHP also escapes $, and Perl
            // escapes both $ and @, since both interpolate in double-quoted strings.
            Assert.Equal("public static string GetText()\r\n{\r\n    System.Text.StringBuilder sb = new System.Text.StringBuilder();\r\n" +
                "    sb.AppendLine(\"say \\\"hi\\\" $x @y\");\r\n    sb.AppendLine(\"C:\\\\dir\");\r\n    return sb.ToString();\r\n}\r\n",
                TextTransfer.Text2Function(true, Lines));
            Assert.Equal("function getText()\r\n{\r\n    var s = \"\";\r\n" +
                "    s += \"say \\\"hi\\\" $x @y\\n\";\r\n    s += \"C:\\\\dir\\n\";\r\n    return s;\r\n}\r\n",
                TextTransfer.Text2Javascript(true, Lines));
            Assert.Equal("<%\r\nResponse.Write \"say \"\"hi\"\" $x @y\" & vbCrLf\r\nResponse.Write \"C:\\dir\" & vbCrLf\r\n%>\r\n",
                TextTransfer.Text2ASP(true, Lines));
            Assert.Equal("<%\r\nResponse.Write(\"say \\\"hi\\\" $x @y\\r\\n\");\r\nResponse.Write(\"C:\\\\dir\\r\\n\");\r\n%>\r\n",
                TextTransfer.Text2ASPX(true, Lines));
            Assert.Equal("<%\r\nout.println(\"say \\\"hi\\\" $x @y\");\r\nout.println(\"C:\\\\dir\");\r\n%>\r\n",
                TextTransfer.Text2JSP(true, Lines));
            Assert.Equal("<?php\r\necho \"say \\\"hi\\\" \\$x @y\\n\";\r\necho \"C:\\\\dir\\n\";\r\n?>\r\n",
                TextTransfer.Text2PHP(true, Lines));
            Assert.Equal("sub GetText {\r\n    my $s = \"\";\r\n" +
                "    $s .= \"say \\\"hi\\\" \\$x \\@y\\n\";\r\n    $s .= \"C:\\\\dir\\n\";\r\n    return $s;\r\n}\r\n",
                TextTransfer.Text2Perl(true, Lines));
            Assert.Equal("Public Function GetText() As String\r\n    Dim sb As New System.Text.StringBuilder()\r\n" +
                "    sb.AppendLine(\"say \"\"hi\"\" $x @y\")\r\n    sb.AppendLine(\"C:\\dir\")\r\n    Return sb.ToString()\r\nEnd Function\r\n",
                TextTransfer.Text2VBNET(true, Lines));
            Assert.Equal("Function GetText()\r\n    Dim s\r\n    s = \"\"\r\n" +
                "    s = s & \"say \"\"hi\"\" $x @y\" & vbCrLf\r\n    s = s & \"C:\\dir\" & vbCrLf\r\n    GetText = s\r\nEnd Function\r\n",
                TextTransfer.Text2SWS(true, Lines));
        }

        [Fact]
        public void TextBecomesHtmlAndTable()
        {
            // The double space keeps one real space and turns the second into &nbsp;. The bare \n
            // after the quote gets <br>, but the final \r\n-ended line does not, and &, <, > and
            // quotes become entities.
            Assert.Equal("<html>\r\n<body>\r\na &nbsp;&amp; &lt;b&gt; &quot;q&quot;<br>\r\nnext\r\n</body>\r\n</html>\r\n",
                TextTransfer.Text2Html(true, "a  & <b> \"q\"\nnext\r\n"));
            // Tabs split cells and cell text is HTML-escaped. The trailing tab after "c" still
            // produces an empty cell.
            Assert.Equal("<table>\r\n<tr><td>a</td><td>&lt;b&gt;</td></tr>\r\n<tr><td>c</td><td></td></tr>\r\n</table>\r\n",
                TextTransfer.Text2Table(true, "a\t<b>\r\nc\t\r\n"));
        }

        [Fact]
        public void Md5AndBase64AreOfGb2312Bytes()
        {
            // The expected hash and Base64 values depend on the exact bytes the two methods
            // encode, so changing their encoding breaks these asserts.
            Assert.Equal("ebef11822aaf0ae4e960c880640587d2", TextTransfer.Text2MD5("中文abc"));
            Assert.Equal("1tDOxGFiYw==", TextTransfer.Text2BASE64("中文abc"));
        }

        [Fact]
        public void KeywordsGoInFrontOfTextWithCrLfBreaks()
        {
            string src = "int a = b_1;\n中文abc, a 中文\rint";
            // The keyword list splits Chinese from Latin runs ("中文abc" gives 中文 and abc), keeps
            // first-seen order and drops repeats. The text that follows has each lone \n and \r
            // normalised to \r\n.
            Assert.Equal("int,a,b_1,中文,abc\r\nint a = b_1;\r\n中文abc, a 中文\r\nint",
                Keywords.PureKeywords(src) + TextTransfer.Text2Text(src));
        }

        [Fact]
        public void PinyinCoversLevelOneAndLeavesTheRest()
        {
            Assert.Equal("zhongwen abc", Pinyin.Convert("中文 abc"));
            // Characters outside the range walked below come back unchanged.
            Assert.Equal("長齄ü,", Pinyin.Convert("長齄ü,"));
            // These are the first and last code points of the loop's range, B0A1 and D7F9.
            Assert.Equal("azuo", Pinyin.Convert("啊座"));
            Encoding gb = Encoding.GetEncoding("GB2312");
            int count = 0;
            // Rows B0 to D6 have 94 cells each, and row D7 stops at F9 with 89 cells: 39 × 94 + 89
            // = 3755. Every one of them must map to lowercase letters only.
            for (int b1 = 0xB0; b1 <= 0xD7; b1++)
                for (int b2 = 0xA1; b2 <= (b1 == 0xD7 ? 0xF9 : 0xFE); b2++, count++)
                    Assert.Matches("^[a-z]+$", Pinyin.Convert(gb.GetString(new byte[] { (byte)b1, (byte)b2 })));
            Assert.Equal(3755, count);
        }

        [Fact]
        public void PinyinWritesUmlautAsV()
        {
            // ü is written as v, so 女 gives nv and stays distinct from 努 (nu).
            Assert.Equal("nv lv nu lu", Pinyin.Convert("女 绿 努 路"));
        }

        [Fact]
        public void UbbBecomesHtml()
        {
            // Tags nest, [url] has a bare form and an = form, [email] gets mailto:, and CRLF
            // becomes <br> plus CRLF. The unknown [foo] tag passes through untouched.
            Assert.Equal("<b>B<i>I</i></b><u>U</u> <a href=\"http://a/\">http://a/</a> <a href=\"http://b/\">site</a> " +
                "<img src=\"p.png\"> <a href=\"mailto:m@x.cn\">m@x.cn</a><br>\r\n" +
                "<font color=\"red\">R</font><font size=\"3\">S</font><blockquote>Q</blockquote><code>C</code> [foo]F[/foo]",
                UBBTransfer.ToHtml("[b]B[i]I[/i][/b][u]U[/u] [url]http://a/[/url] [url=http://b/]site[/url] " +
                "[img]p.png[/img] [email]m@x.cn[/email]\r\n" +
                "[color=red]R[/color][size=3]S[/size][quote]Q[/quote][code]C[/code] [foo]F[/foo]"));
        }

        [Fact]
        public void HtmlFetcherTakesTitleTextAndLinks()
        {
            HtmlFetcher hf = new HtmlFetcher();
            // The script body holds a <p> that must not reach the text, and the three hrefs use
            // double, single and no quotes, the last with an uppercase HREF.
            hf.Execute("<html><head><title> A &amp; B </title><script>var s = '<p>no</p>';</script></head>\r\n" +
                "<body><h1>Head&nbsp;line</h1><p>One <b>bold</b>   &lt;tag&gt;</p>\r\n" +
                "<a href=\"a.htm?x=1&amp;y=2\">A</a> <a href='b.htm'>B</a> <a HREF=c.htm>C</a></body></html>");

            Assert.Equal("A & B", hf.cTitle);
            // The title is trimmed and entity-decoded, &nbsp; becomes a space, and runs of spaces
            // collapse. Block elements become CRLF-separated lines, while anchor text joins with
            // single spaces.
            Assert.Equal("Head line\r\nOne bold <tag>\r\nA B C", hf.cMemo);
            Assert.Equal(new object[] { "a.htm?x=1&y=2", "b.htm", "c.htm" }, hf.Links.ToArray());
        }
    }
}
