/*
 * Handles NIM query and event results for the main IM form. The three team-message handlers share
 * one path. They drop an event that has no team info. Otherwise, inside
 * _actionWrapper.InvokeAction, they build a NorrarelGroup from the team info and add it to
 * _GroupList only if its id is new. They then ask TeamAPI for the member list, which
 * OnQueryAllTeamMembersInfo answers, and hand the message to HandleInformation with its session
 * type. The remaining callbacks record last-read timestamps, forward a queried name card, create a
 * team from queried contacts, release a logout semaphore and compare ids without regard to case.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using CCWin;
using CCWin.SkinControl;
using NIM;
using NIM.Team;
using NIM.User;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.Framework.Client.IM
{
	/// <summary>
	/// IM的主窗体。
	/// </summary>
	public partial class IMMainForm : CCSkinMain, ITwinkleNotifySupporter
	{
		/// <summary>
		/// Called for a team audio message; the session type handed to HandleInformation is read
		/// from the audio message rather than from the generic NIMIMMessage.
		/// </summary>
		private void OnAudioMessageReceived(NIMTeamEventData DataInfo, NIMAudioMessage audiomessage, DateTime dttime, ChatBoxContent content, string _talkid, string _sendid, NIMIMMessage message)
		{
			// Without team info no group can be built, so the message is dropped here and never
			// reaches HandleInformation.
			if (DataInfo.TeamEvent.TeamInfo == null)
			{
				return;
			}
			_actionWrapper.InvokeAction(() => {
							Image HeadImage = null;
							HeadImage = GetNIMImage(DataInfo.TeamEvent.TeamInfo.TeamIcon);
							//指定默认头像
							if (HeadImage == null)
							{
								HeadImage = ChatBaseSettings.Singleton.DefaultGroupImage;
							}
							NorrarelGroup group = new NorrarelGroup();
							group.DisplayName = DataInfo.TeamEvent.TeamInfo.Name;
							group.HeadImage = HeadImage;
							// NicName and GroupID both hold the team id; the display name comes
							// from the team name.
							group.NicName = DataInfo.TeamEvent.TeamInfo.TeamId;
							group.Signature = DataInfo.TeamEvent.TeamInfo.Introduce;
							if (!string.IsNullOrEmpty(group.Signature))
							{
								// Removes every occurrence of a fixed substring from the
								// introduction; a null or empty introduction is left as it is.
								group.Signature = group.Signature.Replace(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(20494), "");
							}
							group.GroupID = DataInfo.TeamEvent.TeamInfo.TeamId;
							group.CreateUserID = DataInfo.TeamEvent.TeamInfo.OwnerId;
							group.UserCount = DataInfo.TeamEvent.TeamInfo.MembersCount;
							// An entry already stored for this id is kept unchanged, so the group
							// built above is discarded and newer names or member counts from this
							// event are not applied.
							if (!_GroupList.ContainsKey(group.GroupID))
							{
								_GroupList.Add(group.GroupID, group);
							}
							// Member info is requested on every message, even for a group already
							// cached; the reply arrives through OnQueryAllTeamMembersInfo.
							TeamAPI.QueryTeamMembersInfo(DataInfo.TeamEvent.TeamInfo.TeamId, OnQueryAllTeamMembersInfo);
							// Convert.ToInt16 turns the session-type enum into its number;
							// HandleInformation sends 0 to the friend notification and 1 to the
							// group notification.
							HandleInformation(_talkid, _sendid, Convert.ToInt16(audiomessage.SessionType), dttime, content, message);
						});
		}
		/// <summary>
		/// Same flow as the audio handler, with the session type taken from the file message.
		/// </summary>
		private void OnFileMessageFileReceived(NIMTeamEventData DataInfo, NIMFileMessage filemessage, DateTime dttime, ChatBoxContent content, string _talkid, string _sendid, NIMIMMessage message)
		{
			if (DataInfo.TeamEvent.TeamInfo == null)
			{
				return;
			}
			_actionWrapper.InvokeAction(() => {
							Image HeadImage = null;
							HeadImage = GetNIMImage(DataInfo.TeamEvent.TeamInfo.TeamIcon);
							//指定默认头像
							if (HeadImage == null)
							{
								HeadImage = ChatBaseSettings.Singleton.DefaultGroupImage;
							}
							NorrarelGroup group = new NorrarelGroup();
							group.DisplayName = DataInfo.TeamEvent.TeamInfo.Name;
							group.HeadImage = HeadImage;
							group.NicName = DataInfo.TeamEvent.TeamInfo.TeamId;
							group.Signature = DataInfo.TeamEvent.TeamInfo.Introduce;
							if (!string.IsNullOrEmpty(group.Signature))
							{
								group.Signature = group.Signature.Replace(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(20494), "");
							}
							group.GroupID = DataInfo.TeamEvent.TeamInfo.TeamId;
							group.CreateUserID = DataInfo.TeamEvent.TeamInfo.OwnerId;
							group.UserCount = DataInfo.TeamEvent.TeamInfo.MembersCount;
							if (!_GroupList.ContainsKey(group.GroupID))
							{
								_GroupList.Add(group.GroupID, group);
							}
							TeamAPI.QueryTeamMembersInfo(DataInfo.TeamEvent.TeamInfo.TeamId, OnQueryAllTeamMembersInfo);
							HandleInformation(_talkid, _sendid, Convert.ToInt16(filemessage.SessionType), dttime, content, message);
						});
		}
		/// <summary>
		/// Same flow again for a plain team message; here the session type comes from the
		/// NIMIMMessage itself.
		/// </summary>
		private void OnTeamMessageReceived(NIMTeamEventData DataInfo, DateTime dttime, ChatBoxContent content, string _talkid, string _sendid, NIMIMMessage message)
		{
			if (DataInfo.TeamEvent.TeamInfo == null)
			{
				return;
			}
			_actionWrapper.InvokeAction(() => {
							Image HeadImage = null;
							HeadImage = GetNIMImage(DataInfo.TeamEvent.TeamInfo.TeamIcon);
							//指定默认头像
							if (HeadImage == null)
							{
								HeadImage = ChatBaseSettings.Singleton.DefaultGroupImage;
							}
							NorrarelGroup group = new NorrarelGroup();
							group.DisplayName = DataInfo.TeamEvent.TeamInfo.Name;
							group.HeadImage = HeadImage;
							group.NicName = DataInfo.TeamEvent.TeamInfo.TeamId;
							group.Signature = DataInfo.TeamEvent.TeamInfo.Introduce;
							if (!string.IsNullOrEmpty(group.Signature))
							{
								group.Signature = group.Signature.Replace(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(20494), "");
							}
							group.GroupID = DataInfo.TeamEvent.TeamInfo.TeamId;
							group.CreateUserID = DataInfo.TeamEvent.TeamInfo.OwnerId;
							group.UserCount = DataInfo.TeamEvent.TeamInfo.MembersCount;
							if (!_GroupList.ContainsKey(group.GroupID))
							{
								_GroupList.Add(group.GroupID, group);
							}
							TeamAPI.QueryTeamMembersInfo(DataInfo.TeamEvent.TeamInfo.TeamId, OnQueryAllTeamMembersInfo);
							HandleInformation(_talkid, _sendid, Convert.ToInt16(message.SessionType), dttime, content, message);
						});
		}
		/// <summary>
		/// 记录会话的最后已读时间戳
		/// </summary>
		private void SetlastReadSpan(string userid, long timestamp)
		{
			// Insert or overwrite: the first timestamp for a user adds an entry and later ones
			// replace it, so only the latest value per user is kept.
			if (!_lastreadList.ContainsKey(userid))
			{
				_lastreadList.Add(userid, timestamp);
			}
			else
			{
				_lastreadList[userid] = timestamp;
			}
		}
		private void OnUserNameCardQueried(UserNameCard[] ListUser, string _infoID)
		{
			// A null or empty result means there is nothing to apply; otherwise only the first
			// card is used and any further cards are ignored.
			if (ListUser == null || !ListUser.Any())
			{
				return;
			}
			InitUseByID(ListUser[0], _infoID);
		}
		private void OnRecentContactsQueried(UserNameCard[] ListRecentUser, NIMTeamInfo _newteaminfo)
		{
			if (ListRecentUser == null || !ListRecentUser.Any())
			{
				return;
			}
			//群的初次成员
			List<string> memberIds = new List<string>();
			foreach (UserNameCard card in ListRecentUser)
			{
				// Accounts whose id contains a fixed marker substring are left out of the initial
				// member list.
				if (!card.AccountId.Contains(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(21300)))
				{
					memberIds.Add(card.AccountId);
				}
			}
			// At least two remaining members are needed. For example, three cards with one
			// filtered out still leave two, so the team is created. A single remaining member
			// leads to the notice box instead.
			if (memberIds.Count >= 2)
			{
				//创建一个群
				TeamAPI.CreateTeam(_newteaminfo, memberIds.ToArray(), "", OnAutoCreateTeamComplete);
				return;
			}
			CommonUI.ShowNoticeMessageBox(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(21330));
		}
		private void OnLogoutCompleted(NIMLogoutResult r, Semaphore s)
		{
			// Releases the semaphore handed in with the call, letting a thread that waits on it
			// continue once logout has finished.
			s.Release();
		}
		private bool IsFriendCard(UserNameCard item, string friendID)
		{
			// Compares ids case-insensitively by upper-casing both sides, so "abc" matches "ABC";
			// a null id on either side throws.
			return item.AccountId.ToUpper() == friendID.ToUpper();
		}
		private bool IsFriendTeam(NIMTeamInfo item, string friendID)
		{
			return item.TeamId.ToUpper() == friendID.ToUpper();
		}
	}
}
