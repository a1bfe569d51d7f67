/*
 * Static wrappers over the Firebase Cloud Messaging plugin. One returns the device token, and two
 * join or leave a topic. The topic methods catch any exception and pass only its message to
 * Crashlytics.SendCrash, so the caller carries on.
 */
using System;
using Plugin.Firebase.CloudMessaging;
using System.Threading.Tasks;
using Plugin.Firebase.Crashlytics;

namespace InternalMobileMAUI.Constants;

public static class FirebaseService
{
    public static async Task<string> getNotificationToken()
    {
        // There is no catch here, so a failure to get the token reaches the caller.
        return await CrossFirebaseCloudMessaging.Current.GetTokenAsync();
    }

    public static async Task subscribeToTopic(string topic)
    {
        try
        {
            await CrossFirebaseCloudMessaging.Current.SubscribeToTopicAsync(topic);
        }
        catch(Exception ex)
        {
            Crashlytics.SendCrash(ex.Message);
        }
        
    }

    public static async Task unsubscribeTopic(string topic)
    {
        try
        {
            await CrossFirebaseCloudMessaging.Current.UnsubscribeFromTopicAsync(topic);
        }
        catch (Exception ex)
        {
            Crashlytics.SendCrash(ex.Message);
        }


    }
}
