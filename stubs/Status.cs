// Stand-in for the Play services class Com.Google.Android.Gms.Common.Api.Status, which
// src/Com/Google/Android/Gms/Common/Api/Result.cs names; nothing calls a member of it.
namespace Com.Google.Android.Gms.Common.Api
{
	public class Status
	{
	}
}
