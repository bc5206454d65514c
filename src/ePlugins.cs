/// <summary>
/// Declares plain enums whose values run from zero in declaration order, so inserting or reordering
/// a member shifts the integer of every later one; eGUI_ITEMS_MANAGER_STATE is the one compared
/// against by level1script.
/// </summary>
public enum eADS_DISPLAY_INTERVAL_TYPE
{
	TimeDelay,
	Counter,
}

public enum eEXTERNAL_REQ_TYPE
{
	InAppConsumable,
	InAppNonConsumable,
	Show_Banner_Top_Ads,
	Show_Banner_Bottom_Ads,
	Show_FullScreen_Ads,
	Hide_Banner_Ads,
	Send_Flurry,
	RateApplication,
	RateFromMenuPage,
	MoreGames,
	CheckNetConnection,
	AirDropSharing,
	Hide_FullScreen_Ads,
	showExitAd,
	GoogleAnalytics,
	ShowVideoAds,
	Initialize,
	/// <summary>
	/// As the eighteenth member, MicStatus has the value 17.
	/// </summary>
	MicStatus

}
public enum eGAMECENTER_RETURN_TYPE
{
	name,
	score,
	challengeCount,
	localPlayerScore,
	localPlayerRank
}
public enum eGAMECENTER_REQ_TYPE
{
	Login,
	send_Score,
	send_Achivement,
	show_LeaderBoard,
	show_Achivement,
	show_CustomAchivement,
	send_ChallengeFriend,
	send_IniviteFriend,
	isLoggedIn,
};

public enum eFadeConditions
{
	NoFade,
	FadeInOnly,
	FadeOutOnly,
	FadeInAndOut,
}
/// <summary>
/// Only the Settled state lets level1script act on a selection, so items are ignored while the
/// manager is entering or exiting.
/// </summary>
public enum eGUI_ITEMS_MANAGER_STATE
{
	/// <summary>
	/// The enter.
	/// </summary>
	Enter,
	/// <summary>
	/// The settled.
	/// </summary>
	Settled,
	/// <summary>
	/// The exiting.
	/// </summary>
	Exiting,
	/// <summary>
	/// The exit complete.
	/// </summary>
	ExitComplete
}

public enum eGUI_ITEM_TYPE
{
	Image,
	Text,
	Button
}

public enum  eScrollType
{
	ScorllNone,
	ScorllVertical,
	ScorllHorizontal,
	ScorllAll
}

public enum EaseActionType
{
	EaseNone,
	EaseNormal,
	EaseCubic,
	EaseExponential,
	EaseElastic
}
