/*
 * Builds a group avatar by downloading the image at the group icon address, falling back to the
 * shared default group image.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;

namespace NORRAREL.Framework.Client.IM
{
    public static class IMFormUtils
    {
        /// <summary>
        /// 群头像：群图标地址的图片，没有或取不到时为默认群头像
        /// </summary>
        public static Image BuildTeamHeadPicStringByTeamID(string teamID, string teamIcon)
        {
            // Only absolute, well-formed URIs are fetched; null, empty or relative values go
            // straight to the default.
            if (!string.IsNullOrEmpty(teamIcon) && Uri.IsWellFormedUriString(teamIcon, UriKind.Absolute))
            {
                try
                {
                    // The download runs synchronously on the calling thread. Any request or decode
                    // exception is swallowed and the default is returned.
                    using (Stream stream = WebRequest.Create(teamIcon).GetResponse().GetResponseStream())
                    {
                        return Image.FromStream(stream);
                    }
                }
                catch (Exception)
                {
                }
            }
            return ChatBaseSettings.Singleton.DefaultGroupImage;
        }
    }
}
