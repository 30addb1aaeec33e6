/*
 * Serves the client's lookups of destination countries, overseas-purchase products and region
 * data. Countries come from a gateway call signed by GetSign with a GetTime timestamp and are
 * memoised in DataCache under ALLCOUNTRY. Products come from an HTTP call and are memoised under
 * ALLPRODUCT. Region data is downloaded as a zip into a relative temporary folder and unpacked by
 * UnZipFiles. Its first entry is decrypted by TmsCityDataFileReader into ProvinceInfo rows, with
 * no in-memory caching. The by-code lookups filter these full lists and turn a null list into an
 * empty result.
 */
using C5.Common.Client;
using C5.Mdm.Service.Contract;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using Ionic.Zip;

namespace C5.Mdm.Client.Service.Dao
{
    public class InternationalCusDao
    {
        /// <summary>
        /// 获取全球收件人国家
        /// </summary>
        /// <returns>国家当个信息</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IList<CountryInfo> GetAllCountry()
        {
            // A cached list is returned as is; only non-null lists get stored, so after a failure
            // the next call asks the gateway again.
            IList<CountryInfo> countryInfo = DataCache.GetData<IList<CountryInfo>>("ALLCOUNTRY");
            if (countryInfo != null)
            {
                return countryInfo;
            }
            using (WebClient client = new WebClient())
            {
                client.Headers.Add("appkey", "YOUR_APP_KEY");
                client.Headers.Add("version", "v1.0.0.0");
                client.Headers.Add("timestamp", GetTime());
                // The signature covers app key, version, token, timestamp and an empty data
                // payload, as this GET sends no body.
                client.Headers.Add("sign", GetSign(GetTime(), "YOUR_APP_KEY", "v1.0.0.0", "YOUR_TOKEN", ""));
                client.Headers.Add("accept-language", "en_US");
                client.Headers.Add("currency", "CNY");
                client.Encoding = Encoding.UTF8;
                try
                {
                    ResponseEntity<CountryInfo> responseEntity =
                        JsonConvert.DeserializeObject<ResponseEntity<CountryInfo>>(
                            client.DownloadString(SystemData.GetStringValue(
                                "TMSGATEWAYAPIURLQUERYALLCOUNTRY",
                                "http://testgateway.logistics.example/gateway/requestService")));
                    // The countries arrive in the ResponseEntity's AreaList; a missing body or
                    // list yields null, which is returned uncached.
                    IList<CountryInfo> countryList = responseEntity?.AreaList;
                    if (countryList != null)
                    {
                        DataCache.SetData("ALLCOUNTRY",countryList);
                    }
                    return countryList;

                }
                catch (Exception ex)
                {
                    // Network and JSON errors are logged and become null, so callers must handle a
                    // null list.
                    Logger.Write(ex);
                    return null;
                }
            }

        }
        /// <summary>
        /// 获取港澳台所有地址信息
        /// </summary>
        /// <param name="url">地址信息压缩链接</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IList<ProvinceInfo> CreateAllProvince(string url)
        {
            //文件存放位置
            string saveAddress = $@"./请求地址临时文件/{url.Split('/').Last()}"; ;
            //创建临时文件
            if (!Directory.Exists(@"./请求地址临时文件"))
            {
                // The folder is relative to the working directory, and the zip is named by the
                // URL's last path segment, so URLs ending alike share one file and an existing zip
                // is reused without downloading.
                Directory.CreateDirectory(@"./请求地址临时文件");
            }
            //压缩包
            if (!File.Exists(saveAddress))
            {
                using (WebClient web = new WebClient())
                {
                    Stopwatch stopWatch = new Stopwatch();
                    stopWatch.Start();
                    web.DownloadFile(url, saveAddress);
                    stopWatch.Stop();
                    Logger.Write("下载文件用时" + stopWatch.ElapsedMilliseconds);
                }
            }
            //解压zip包
            IList<string> fileNames = UnZipFiles(saveAddress);
            if (fileNames == null || fileNames.Count <= 0)
            {
                return null;
            }
            //获取密钥
            string key = Path.GetFileName(fileNames[0]);
            if (key != null)
            {
                // The key is the first entry's whole file name, extension included, with
                // TmsCityData removed and then its first four characters dropped, plus key. For
                // example, TmsCityDataABCD0123456789abc gives 0123456789abckey. The reader uses
                // these UTF-8 bytes as both AES key and IV, so the result must be 16 bytes; fewer
                // than four remaining characters make Substring throw.
                string keyData = key.Replace("TmsCityData", "").Substring(4) + "key";
                DataTable result = null;
                using (TmsCityDataFileReader reader = new TmsCityDataFileReader(fileNames[0], keyData))
                {
                    result = reader.ReadAll();
                }
                if (result != null)
                {
                    // Columns are read by name, so the file's header must name all eight, or Field
                    // throws.
                    return result.AsEnumerable().Select(p => new ProvinceInfo
                    {
                        Id = p.Field<string>("id"),
                        Pid = p.Field<string>("pid"),
                        Scode = p.Field<string>("scode"),
                        Ename = p.Field<string>("ename"),
                        Name = p.Field<string>("name"),
                        Spost = p.Field<string>("spost"),
                        Epost = p.Field<string>("epost"),
                        Tcode = p.Field<string>("tcode")
                    }).ToList();
                }
            }
            return null;

        }
        /// <summary>
        /// 国家获取当个国家
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IList<CountryInfo> GetCountryByCode(string code)
        {
            IList<CountryInfo> countryInfo = GetAllCountry();
            // Matches Code exactly and case-sensitively; a failed fetch gives an empty list, not
            // null.
            return (countryInfo ?? new List<CountryInfo>()).Where(p => p.Code == code).ToList();
        }
        /// <summary>
        /// 获取当个地区
        /// </summary>
        /// <param name="url"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IList<ProvinceInfo> GetProvinceByCode(string url, string code)
        {
            // Region data is not cached in memory, so every call unzips and decrypts the whole
            // file again before matching Id.
            IList<ProvinceInfo> provinces = CreateAllProvince(url);
            return (provinces ?? new List<ProvinceInfo>()).Where(p => p.Id == code).ToList();

        }

        /// <summary>
        /// 获取海外购商品
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IList<ProductInfo> GetAllProduct()
        {
            // An empty or missing product list comes back as an empty array and is not cached, so
            // the next call requests again.
            IList<ProductInfo> product = DataCache.GetData<IList<ProductInfo>>("ALLPRODUCT");
            if (product != null)
            {
                return product;
            }
            // There is no try/catch here, so request or JSON errors reach the caller.
            ForeignSalesProductList productList = JsonConvert.DeserializeObject<ForeignSalesProductList>(ForeignHttpHelper.OpenGetRequest(SystemData.GetStringValue("FOREIGNSALENEWAPIURL", "http://finance.logistics.example"), ""));
            if (productList?.ProductList == null || productList.ProductList.Count <= 0)
            {
                return new ProductInfo[] { };
            }
            List<ProductInfo> productInfoList = productList.ProductList.Select(item => new ProductInfo
            {
                Code = item.ProductCode,
                Name = item.ProductName,
                Ename = item.ProductEname
            }).ToList();
            DataCache.SetData("ALLPRODUCT", productInfoList);
            return productInfoList;
        }
        /// <summary>
        /// Extracts the zip into the temporary folder and returns each entry's relative path in zip
        /// order. An entry resolving outside that folder, such as ../x.txt, is skipped and not
        /// listed. An entry whose file already exists is listed but not extracted again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static IList<string> UnZipFiles(string fileName)
        {
            IList<string> returnFileName = new List<string>();
            string savePath = $@"./请求地址临时文件";
            // The trailing separator keeps a sibling folder whose name merely starts with the same
            // text from passing the prefix test.
            string baseFullPath = Path.GetFullPath(savePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            using (ZipFile zip = new ZipFile(fileName))
            {
                foreach (ZipEntry file in zip.Entries)
                {
                    string targetFullPath = Path.GetFullPath(Path.Combine(savePath, file.FileName));
                    if (!targetFullPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    if (File.Exists($@"{savePath}/{file.FileName}"))
                    {
                        returnFileName.Add($@"{savePath}/{file.FileName}");
                        continue;
                    }

                    returnFileName.Add($@"{savePath}/{file.FileName}");
                    zip[file.FileName].Extract(savePath);
                }
            }
            return returnFileName;
        }

        /// <summary>
        /// Returns whole seconds since the Unix epoch as a string: UTC ticks minus the epoch's tick
        /// count, divided by 10,000,000 ticks per second, truncated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetTime()
        {
            //获取当前时间戳
            DateTime t = DateTime.Now;
            t = t.ToUniversalTime();
            return ((t.Ticks - 621355968000000000) / 10000000).ToString();
        }
        /// <summary>
        /// A digest of three distinct random capital letters is signed and also replaces the first
        /// three characters of the 32-character MD5 hex. For example, digest QZA and hash 1a2b…
        /// give QZAb…, still 32 characters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetSign(string timestamp, string appkey, string version, string token, string sendDataJson)
        {
            string digest = GetRandomString(3);
            string sign = Md5Sign32(string.Format(
                "open_appkey{0}&open_version{1}&open_token{2}&open_timestamp{3}&data{4}&digest{5}",
                appkey, version, token, timestamp, sendDataJson, digest));
            return string.Format("{0}{1}", digest, sign.Substring(3));

        }

        /// <summary>
        /// Draws letters until len distinct ones are gathered, redrawing duplicates; a len above 26
        /// can never be met, so the loop would not end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetRandomString(int len)
        {
            string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            string number = string.Empty;
            Random ran = new Random(GetNewSeed());

            while (number.Length < len)
            {
                string charStr = chars[ran.Next(0, chars.Length)].ToString();
                if (number.IndexOf(charStr) == -1)
                {
                    number += charStr;
                }
            }
            return number;
        }

        /// <summary>
        /// The seed comes from four cryptographic random bytes read as an Int32, so it does not
        /// depend on the clock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetNewSeed()
        {
            byte[] rndBytes = new byte[4];
            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            rng.GetBytes(rndBytes);
            return BitConverter.ToInt32(rndBytes, 0);
        }

        /// <summary>
        /// Writes each of the 16 hash bytes as two lowercase hex digits, e.g. 0x0a as 0a, giving 32
        /// characters; the final PadLeft leaves that length unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string Md5Sign32(string str)
        {
            using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
            {
                byte[] s = UTF8Encoding.UTF8.GetBytes(str);
                byte[] retVal = md5.ComputeHash(s);
                string returnStr = "";
                for (var i = 0; i < retVal.Length; i++)
                {
                    returnStr += System.Convert.ToString(retVal[i], 16).PadLeft(2, '0');
                }
                return returnStr.PadLeft(32, '0');
            }
        }

    }
}
