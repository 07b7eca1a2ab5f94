/*
 * Callback contract that receives a finished Result subtype R through onResult, contravariant in
 * R.
 */
namespace Com.Google.Android.Gms.Common.Api
{
    public interface ResultCallback<in R> where R : Result
    {
        void onResult(R arg_Result_1);
    }
}
