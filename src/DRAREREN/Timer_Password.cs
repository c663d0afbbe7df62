/*
 * Pairs a password with its MD5 hex digest, recomputed on each read.
 */
using System;

namespace DRAREREN
{
    /// <summary>
    /// 密码本的一条:密码和它的MD5摘要
    /// </summary>
    public class Timer_Password
    {
        public string Password = "";

        public string XMD5
        {
            get { return TextTransfer.Text2MD5(Password); }
        }
    }
}
