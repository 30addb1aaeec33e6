/*
 * Turns a received system notification into the NorrarelInformation subclass that matches its
 * msgType, then initialises it with the notification and the shared notify dictionary. For "arhat"
 * messages it first downloads a zip named after the content path from the configured
 * ZXJXExportService, one numbered chunk at a time. It writes the chunks into a local file, unpacks
 * it and deletes the zip before building the object. Any exception is logged and the method
 * returns null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NORRAREL.Framework.Client.IM.Entity;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.IM {
	public class InformationFactory
	{
		/// <summary>
		/// 创建系统通知信息
		/// </summary>
		/// <param name="sysNotify"></param>
		/// <param name="_NotifyList"></param>
		/// <returns></returns>
		public static NorrarelInformation CreateInformation(GetSysInformation sysNotify, Dictionary<string, NorrarelInformation> _NotifyList)
		{
			try
			{
				NorrarelInformation info = null;
				// The msgType comparisons are case-sensitive, so "issue" and "ISSUE" go to
				// different classes, and any value not matched below falls through to
				// NorrarelViewInformation.
				if (sysNotify.msgType == "issue" || sysNotify.msgType == "issueReply")
				{
					info = new NorrarelJingangInformation();
					info.Init(sysNotify, _NotifyList);
				}
				else if (sysNotify.msgType == "subscribe")
				{
					info = new NorrarelSubscribeInformation();
					info.Init(sysNotify, _NotifyList);
				}
				else if (sysNotify.msgType == "arbitrate")
				{
					info = new NorrarelArbitrateInformation();
					info.Init(sysNotify, _NotifyList);
				}
				else if (sysNotify.msgType == "ISSUE")
				{
					info = new NorrarelIssueInformation();
					info.Init(sysNotify, _NotifyList);
				}
				else if (sysNotify.msgType == "arhat")//公告消息
				{
					// With empty content no file work is done and info stays null, so this type
					// then yields null.
					if (!string.IsNullOrEmpty(sysNotify.content))
					{
						ReportCriterion queryCriterion = new ReportCriterion();
						queryCriterion.filNamePath = sysNotify.content;
						// filName is the last path segment without its extension, plus ".zip". For
						// example, "/a/b/report.xlsx" gives "report.zip", and desPath below gives
						// "/a/b/report.zip". Without a "." after the last "/", Substring throws
						// and the catch returns null.
						queryCriterion.filName = queryCriterion.filNamePath.Substring(queryCriterion.filNamePath.LastIndexOf(@"/") + 1, queryCriterion.filNamePath.LastIndexOf(".") - queryCriterion.filNamePath.LastIndexOf(@"/") - 1) + ".zip";
						queryCriterion.indexNo = 0;
						bool havenext = false;
						int indx = 0;
						string desPath = queryCriterion.filNamePath.Substring(0, queryCriterion.filNamePath.LastIndexOf(".")) + ".zip";
						// If the zip already exists, the download and unpacking are skipped, but
						// the information object is still built.
						if (!File.Exists(desPath))
						{
							//创建ZIP压缩文件
							FileStream stream = new FileStream(desPath, FileMode.Create, FileAccess.Write); // 要压缩的zip文件
							if (stream.CanWrite)
							{
								do
								{
									// indx counts chunks from 1, and indexNo is raised before each
									// request, so the first page requested is 1.
									indx++;
									// The flag is reset on every pass, so a non-200 status or a
									// null response ends the loop.
									havenext = false;
									queryCriterion.indexNo = queryCriterion.indexNo + 1;
									ResultMap ret = LHHttpHelper.SendJsonData(ServiceConfigs.GetServiceElement("ZXJXExportService").ServiceAddress, queryCriterion);
									if (ret.status == 200)
									{
										ExportResponse resp = ret.GetDefaultData<ExportResponse>();
										if (resp != null)
										{
											if (resp.havaNext)
											{
												havenext = true;
											}
											else
											{
												havenext = false;
											}
											if (resp.data != null)
											{
												// Each chunk is written at (indx - 1) × 15360 bytes:
												// chunk 1 at 0, chunk 3 at 30720.
												int iTotal = (indx - 1) * 1024 * 15;//先获取已读入的字节数
												stream.Seek(iTotal, SeekOrigin.Begin);
												stream.Write(resp.data, 0, resp.data.Length);
											}
										}
									}
								} while (havenext);
								stream.Close();
							}
							// The zip is deleted only after UnZip returns; if UnZip throws, the
							// catch below logs it and the file remains.
							ZipHelper.UnZip(desPath, queryCriterion.filNamePath);
							if (File.Exists(desPath))
							{
								//解压后删除ZIP压缩文件
								File.Delete(desPath);
							}
						}
						info = new NorrarelArhatInformation();
						info.Init(sysNotify, _NotifyList);
					}
				}
				else if(sysNotify.msgType == "notice")//同时公告异构内容
				{
					info = new NorrarelNoticeInformation();
					info.Init(sysNotify, _NotifyList);
				}
				else
				{
					info = new NorrarelViewInformation();
					info.Init(sysNotify, _NotifyList);
				}
				return info;
			}
			catch (Exception e)
			{
				Logger.Write("获取公告信息异常： " + e.Message);
			}
			return null;
		}
	}
}
