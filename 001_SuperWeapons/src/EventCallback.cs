/*
 * App42 callback that only writes the success response or the exception to the App42 console log.
 */
using System;
public class EventCallback : com.shephertz.app42.paas.sdk.csharp.App42CallBack
{
    public void OnSuccess(object response)
    {
        com.shephertz.app42.paas.sdk.csharp.App42Log.Console("Success : " + response);

    }

    public void OnException(Exception e)
    {
        com.shephertz.app42.paas.sdk.csharp.App42Log.Console("Exception : " + e);
    }
}
