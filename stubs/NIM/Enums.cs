// Stand-in for the NIM SDK: the small enums of the NIM namespace (result codes, kResSuccess being success under
// another name; message kinds and states, login steps, logout kinds, link notices, team event kinds).
namespace NIM
{
    public enum ResponseCode
    {
        kNIMResError = 0,
        kNIMResSuccess = 200,
        kNIMResVersionError = 201,
        kNIMResUidPassError = 302,
        kNIMResForbidden = 403,
        kNIMResNotExist = 404,
        kNIMResTimeoutError = 408,
        kNIMResParameterError = 414,
        kNIMResConnectionError = 415,
        kNIMResTooBuzy = 416,
        kNIMResExist = 417,
        kNIMResTeamErrType = 802,
        kNIMResTeamEnterError = 803,
        kResSuccess = kNIMResSuccess
    }

    public enum NIMResCode
    {
        kNIMResError = 0,
        kNIMResSuccess = 200,
        kNIMResUidPassError = 302,
        kNIMResForbidden = 403,
        kNIMResNotExist = 404,
        kNIMResConnectionError = 415
    }

    /// <summary>Message kinds; TEXT, IMAGE ... and NIMMessageTypeText ... are the same kinds under other names.</summary>
    public enum NIMMessageType
    {
        kNIMMessageTypeText = 0,
        kNIMMessageTypeImage = 1,
        kNIMMessageTypeAudio = 2,
        kNIMMessageTypeVideo = 3,
        kNIMMessageTypeLocation = 4,
        kNIMMessageTypeNotification = 5,
        kNIMMessageTypeFile = 6,
        kNIMMessageTypeCustom = 100,
        TEXT = kNIMMessageTypeText,
        IMAGE = kNIMMessageTypeImage,
        AUDIO = kNIMMessageTypeAudio,
        FILE = kNIMMessageTypeFile,
        NIMMessageTypeText = kNIMMessageTypeText,
        NIMMessageTypeImage = kNIMMessageTypeImage,
        NIMMessageTypeAudio = kNIMMessageTypeAudio,
        NIMMessageTypeNotification = kNIMMessageTypeNotification,
        NIMMessageTypeFile = kNIMMessageTypeFile
    }

    public enum NIMMessageStatus
    {
        NIMMessageStatusNone = 0,
        NIMMessageStatusUnread = 1,
        NIMMessageStatusRead = 2,
        NIMMessageStatusSent = 3
    }

    public enum NIMSendMessageStatus
    {
        NIMSendMessageStatusNone = 0,
        NIMSendMessageStatusStartSend = 1,
        NIMSendMessageStatusSent = 2,
        NIMSendMessageStatusFailed = 3
    }

    public enum NIMReceiveMode
    {
        NIMReceiveModeByP2P = 0,
        NIMReceiveModeByTeam = 1
    }

    public enum NIMIMMessageDirection
    {
        NIMMessageDirectionSend = 0,
        NIMMessageDirectionReceive = 1
    }

    public enum NIMLoginStep
    {
        kNIMLoginStepLinking = 0,
        kNIMLoginStepLink = 1,
        kNIMLoginStepLogining = 2,
        kNIMLoginStepLogin = 3
    }

    public enum NIMLogoutType
    {
        kNIMLogoutChangeAccout = 1,
        kNIMLogoutKickout = 2,
        kNIMLogoutAppExit = 3,
        kNIMLogoutRelogin = 4
    }

    public enum NIMNotificationCode
    {
        NIMNotificationCodeLinkUp = 0,
        NIMNotificationCodeLinkDown = 1,
        NIMNotificationCodeHalfLinkDown = 2,
        NIMNotificationCodeLinkKicked = 3
    }

    public enum NIMEventSubscribeSyncEventType
    {
        kNIMEventSubscribeSyncTypeUnSync = 0,
        kNIMEventSubscribeSyncTypeSync = 1
    }

    public enum NIMTeamEventType
    {
        Add,
        Update,
        Leave,
        Remove,
        MemberAdd,
        MemberModify,
        MuteListAdd,
        MuteListRemove
    }

    public enum NIMTeamMemberType
    {
        NIMTeamMemberTypeNormal = 0,
        NIMTeamMemberTypeOwner = 1,
        NIMTeamMemberTypeManager = 2
    }
}
