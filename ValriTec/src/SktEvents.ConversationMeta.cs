using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace ValriTec
{
  public partial class SktEvents : SktEventsBase
  {
    /// <summary>
    /// This event is fired when the timestamp at which the conversation was created is set
    /// </summary>
    ///<param name="value">The date and time at which the conversation was created</param>
    public event OnConversationCreationTimestampHandler OnConversationCreationTimestamp
    {
      add
      {
        OnConversationCreationTimestampHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnCreationTimestamp;
        do
        {
          temphandler = oldhandler; 
          OnConversationCreationTimestampHandler newhandler = (OnConversationCreationTimestampHandler) 
            Delegate.Combine(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnCreationTimestamp, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
      remove
      {
        OnConversationCreationTimestampHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnCreationTimestamp;
        do
        {
          temphandler = oldhandler;
          OnConversationCreationTimestampHandler newhandler = (OnConversationCreationTimestampHandler)
            Delegate.Remove(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnCreationTimestamp, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
    }

    // The thread which launches the subscribed event handler routine
    // for the OnConversationCreationTimestamp event 
    internal void OnConversationCreationTimestampInNewThread(object o)
    {
	    OnConversationCreationTimestampArgs eo = (OnConversationCreationTimestampArgs)o;
	    ehForConversationOnCreationTimestamp?.Invoke(eo.sender, eo);
    }

    // Fire the OnConversationCreationTimestamp event to call the associated event handler(s)
    internal void FireOnConversationCreationTimestamp(SktConversation sender, System.DateTime value)
    {
      if (ehForConversationOnCreationTimestamp == null) return;
      OnConversationCreationTimestampArgs eo = new OnConversationCreationTimestampArgs(sender, value);
      if(gui!=null)
      {
        gui.BeginInvoke(this.ehForConversationOnCreationTimestamp, new object[] { sender, eo });
      }
      else
        FireCallbackInSeparateThread(eo, new ParameterizedThreadStart(this.OnConversationCreationTimestampInNewThread));
    }

    /// <summary>
    /// This event is fired when the application's member status changes
    /// </summary>
    ///<param name="value">The application's new member status</param>
    public event OnConversationMyStatusHandler OnConversationMyStatus
    {
      add
      {
        OnConversationMyStatusHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnMyStatus;
        do
        {
          temphandler = oldhandler; 
          OnConversationMyStatusHandler newhandler = (OnConversationMyStatusHandler) 
            Delegate.Combine(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnMyStatus, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
      remove
      {
        OnConversationMyStatusHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnMyStatus;
        do
        {
          temphandler = oldhandler;
          OnConversationMyStatusHandler newhandler = (OnConversationMyStatusHandler)
            Delegate.Remove(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnMyStatus, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
    }

    // The thread which launches the subscribed event handler routine
    // for the OnConversationMyStatus event 
    internal void OnConversationMyStatusInNewThread(object o)
    {
	    OnConversationMyStatusArgs eo = (OnConversationMyStatusArgs)o;
	    ehForConversationOnMyStatus?.Invoke(eo.sender, eo);
    }

    // Fire the OnConversationMyStatus event to call the associated event handler(s)
    internal void FireOnConversationMyStatus(SktConversation sender, SktConversation.MY_STATUS value)
    {
      if (ehForConversationOnMyStatus == null) return;
      OnConversationMyStatusArgs eo = new OnConversationMyStatusArgs(sender, value);
      if(gui!=null)
      {
        gui.BeginInvoke(this.ehForConversationOnMyStatus, new object[] { sender, eo });
      }
      else
        FireCallbackInSeparateThread(eo, new ParameterizedThreadStart(this.OnConversationMyStatusInNewThread));
    }

    /// <summary>
    /// This event is fired when the joiningenabled option changes.
    /// If joining is enabled a conversation can be joined directly
    /// via <see cref="SktConversation.Join" />.
    /// </summary>
    ///<param name="value">Boolean indicating whether joining the conversation is enabled or not</param>
    public event OnConversationOptJoiningEnabledHandler OnConversationOptJoiningEnabled
    {
      add
      {
        OnConversationOptJoiningEnabledHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnOptJoiningEnabled;
        do
        {
          temphandler = oldhandler; 
          OnConversationOptJoiningEnabledHandler newhandler = (OnConversationOptJoiningEnabledHandler) 
            Delegate.Combine(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnOptJoiningEnabled, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
      remove
      {
        OnConversationOptJoiningEnabledHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnOptJoiningEnabled;
        do
        {
          temphandler = oldhandler;
          OnConversationOptJoiningEnabledHandler newhandler = (OnConversationOptJoiningEnabledHandler)
            Delegate.Remove(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnOptJoiningEnabled, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
    }

    // The thread which launches the subscribed event handler routine
    // for the OnConversationOptJoiningEnabled event 
    internal void OnConversationOptJoiningEnabledInNewThread(object o)
    {
	    OnConversationOptJoiningEnabledArgs eo = (OnConversationOptJoiningEnabledArgs)o;
	    ehForConversationOnOptJoiningEnabled?.Invoke(eo.sender, eo);
    }

    // Fire the OnConversationOptJoiningEnabled event to call the associated event handler(s)
    internal void FireOnConversationOptJoiningEnabled(SktConversation sender, bool value)
    {
      if (ehForConversationOnOptJoiningEnabled == null) return;
      OnConversationOptJoiningEnabledArgs eo = new OnConversationOptJoiningEnabledArgs(sender, value);
      if(gui!=null)
      {
        gui.BeginInvoke(this.ehForConversationOnOptJoiningEnabled, new object[] { sender, eo });
      }
      else
        FireCallbackInSeparateThread(eo, new ParameterizedThreadStart(this.OnConversationOptJoiningEnabledInNewThread));
    }

    /// <summary>
    /// This event is fired when the entrylevelrank option changes
    /// </summary>
    ///<param name="value">New conversation entry level rank</param>
    public event OnConversationOptEntryLevelRankHandler OnConversationOptEntryLevelRank
    {
      add
      {
        OnConversationOptEntryLevelRankHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnOptEntryLevelRank;
        do
        {
          temphandler = oldhandler; 
          OnConversationOptEntryLevelRankHandler newhandler = (OnConversationOptEntryLevelRankHandler) 
            Delegate.Combine(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnOptEntryLevelRank, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
      remove
      {
        OnConversationOptEntryLevelRankHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnOptEntryLevelRank;
        do
        {
          temphandler = oldhandler;
          OnConversationOptEntryLevelRankHandler newhandler = (OnConversationOptEntryLevelRankHandler)
            Delegate.Remove(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnOptEntryLevelRank, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
    }

    // The thread which launches the subscribed event handler routine
    // for the OnConversationOptEntryLevelRank event 
    internal void OnConversationOptEntryLevelRankInNewThread(object o)
    {
	    OnConversationOptEntryLevelRankArgs eo = (OnConversationOptEntryLevelRankArgs)o;
	    ehForConversationOnOptEntryLevelRank?.Invoke(eo.sender, eo);
    }

    // Fire the OnConversationOptEntryLevelRank event to call the associated event handler(s)
    internal void FireOnConversationOptEntryLevelRank(SktConversation sender, SktParticipant.RANK value)
    {
      if (ehForConversationOnOptEntryLevelRank == null) return;
      OnConversationOptEntryLevelRankArgs eo = new OnConversationOptEntryLevelRankArgs(sender, value);
      if(gui!=null)
      {
        gui.BeginInvoke(this.ehForConversationOnOptEntryLevelRank, new object[] { sender, eo });
      }
      else
        FireCallbackInSeparateThread(eo, new ParameterizedThreadStart(this.OnConversationOptEntryLevelRankInNewThread));
    }

    /// <summary>
    /// This event is fired when the disclosehistory option changes.
    /// If a conversation has disclosehistory enabled, messages will be
    /// transfered to new participants who join the conversation.
    /// </summary>
    ///<param name="value">Boolean indicating whether discloseing of conversation history is enabled</param>
    public event OnConversationOptDiscloseHistoryHandler OnConversationOptDiscloseHistory
    {
      add
      {
        OnConversationOptDiscloseHistoryHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnOptDiscloseHistory;
        do
        {
          temphandler = oldhandler; 
          OnConversationOptDiscloseHistoryHandler newhandler = (OnConversationOptDiscloseHistoryHandler) 
            Delegate.Combine(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnOptDiscloseHistory, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
      remove
      {
        OnConversationOptDiscloseHistoryHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnOptDiscloseHistory;
        do
        {
          temphandler = oldhandler;
          OnConversationOptDiscloseHistoryHandler newhandler = (OnConversationOptDiscloseHistoryHandler)
            Delegate.Remove(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnOptDiscloseHistory, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
    }

    // The thread which launches the subscribed event handler routine
    // for the OnConversationOptDiscloseHistory event 
    internal void OnConversationOptDiscloseHistoryInNewThread(object o)
    {
	    OnConversationOptDiscloseHistoryArgs eo = (OnConversationOptDiscloseHistoryArgs)o;
	    ehForConversationOnOptDiscloseHistory?.Invoke(eo.sender, eo);
    }

    // Fire the OnConversationOptDiscloseHistory event to call the associated event handler(s)
    internal void FireOnConversationOptDiscloseHistory(SktConversation sender, bool value)
    {
      if (ehForConversationOnOptDiscloseHistory == null) return;
      OnConversationOptDiscloseHistoryArgs eo = new OnConversationOptDiscloseHistoryArgs(sender, value);
      if(gui!=null)
      {
        gui.BeginInvoke(this.ehForConversationOnOptDiscloseHistory, new object[] { sender, eo });
      }
      else
        FireCallbackInSeparateThread(eo, new ParameterizedThreadStart(this.OnConversationOptDiscloseHistoryInNewThread));
    }

    /// <summary>
    /// This event is fired when the adminonlyactivities option changes
    /// </summary>
    ///<param name="value">The range of activities only available to conversation administrators</param>
    public event OnConversationOptAdminOnlyActivitiesHandler OnConversationOptAdminOnlyActivities
    {
      add
      {
        OnConversationOptAdminOnlyActivitiesHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnOptAdminOnlyActivities;
        do
        {
          temphandler = oldhandler; 
          OnConversationOptAdminOnlyActivitiesHandler newhandler = (OnConversationOptAdminOnlyActivitiesHandler) 
            Delegate.Combine(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnOptAdminOnlyActivities, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
      remove
      {
        OnConversationOptAdminOnlyActivitiesHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnOptAdminOnlyActivities;
        do
        {
          temphandler = oldhandler;
          OnConversationOptAdminOnlyActivitiesHandler newhandler = (OnConversationOptAdminOnlyActivitiesHandler)
            Delegate.Remove(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnOptAdminOnlyActivities, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
    }

    // The thread which launches the subscribed event handler routine
    // for the OnConversationOptAdminOnlyActivities event 
    internal void OnConversationOptAdminOnlyActivitiesInNewThread(object o)
    {
	    OnConversationOptAdminOnlyActivitiesArgs eo = (OnConversationOptAdminOnlyActivitiesArgs)o;
	    ehForConversationOnOptAdminOnlyActivities?.Invoke(eo.sender, eo);
    }

    // Fire the OnConversationOptAdminOnlyActivities event to call the associated event handler(s)
    internal void FireOnConversationOptAdminOnlyActivities(SktConversation sender, SktConversation.ALLOWED_ACTIVITY value)
    {
      if (ehForConversationOnOptAdminOnlyActivities == null) return;
      OnConversationOptAdminOnlyActivitiesArgs eo = new OnConversationOptAdminOnlyActivitiesArgs(sender, value);
      if(gui!=null)
      {
        gui.BeginInvoke(this.ehForConversationOnOptAdminOnlyActivities, new object[] { sender, eo });
      }
      else
        FireCallbackInSeparateThread(eo, new ParameterizedThreadStart(this.OnConversationOptAdminOnlyActivitiesInNewThread));
    }

    /// <summary>
    /// This event is fired when the passwordhint changes
    /// </summary>
    ///<param name="value">The conversation password hint</param>
    public event OnConversationPasswordhintHandler OnConversationPasswordhint
    {
      add
      {
        OnConversationPasswordhintHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnPasswordhint;
        do
        {
          temphandler = oldhandler; 
          OnConversationPasswordhintHandler newhandler = (OnConversationPasswordhintHandler) 
            Delegate.Combine(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnPasswordhint, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
      remove
      {
        OnConversationPasswordhintHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnPasswordhint;
        do
        {
          temphandler = oldhandler;
          OnConversationPasswordhintHandler newhandler = (OnConversationPasswordhintHandler)
            Delegate.Remove(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnPasswordhint, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
    }

    // The thread which launches the subscribed event handler routine
    // for the OnConversationPasswordhint event 
    internal void OnConversationPasswordhintInNewThread(object o)
    {
	    OnConversationPasswordhintArgs eo = (OnConversationPasswordhintArgs)o;
	    ehForConversationOnPasswordhint?.Invoke(eo.sender, eo);
    }

    // Fire the OnConversationPasswordhint event to call the associated event handler(s)
    internal void FireOnConversationPasswordhint(SktConversation sender, String value)
    {
      if (ehForConversationOnPasswordhint == null) return;
      OnConversationPasswordhintArgs eo = new OnConversationPasswordhintArgs(sender, value);
      if(gui!=null)
      {
        gui.BeginInvoke(this.ehForConversationOnPasswordhint, new object[] { sender, eo });
      }
      else
        FireCallbackInSeparateThread(eo, new ParameterizedThreadStart(this.OnConversationPasswordhintInNewThread));
    }

    /// <summary>
    /// This event is fired when the meta_name property changes
    /// </summary>
    ///<param name="value">The conversation meta_name</param>
    public event OnConversationMetaNameHandler OnConversationMetaName
    {
      add
      {
        OnConversationMetaNameHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnMetaName;
        do
        {
          temphandler = oldhandler; 
          OnConversationMetaNameHandler newhandler = (OnConversationMetaNameHandler) 
            Delegate.Combine(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnMetaName, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
      remove
      {
        OnConversationMetaNameHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnMetaName;
        do
        {
          temphandler = oldhandler;
          OnConversationMetaNameHandler newhandler = (OnConversationMetaNameHandler)
            Delegate.Remove(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnMetaName, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
    }

    // The thread which launches the subscribed event handler routine
    // for the OnConversationMetaName event 
    internal void OnConversationMetaNameInNewThread(object o)
    {
	    OnConversationMetaNameArgs eo = (OnConversationMetaNameArgs)o;
	    ehForConversationOnMetaName?.Invoke(eo.sender, eo);
    }

    // Fire the OnConversationMetaName event to call the associated event handler(s)
    internal void FireOnConversationMetaName(SktConversation sender, String value)
    {
      if (ehForConversationOnMetaName == null) return;
      OnConversationMetaNameArgs eo = new OnConversationMetaNameArgs(sender, value);
      if(gui!=null)
      {
        gui.BeginInvoke(this.ehForConversationOnMetaName, new object[] { sender, eo });
      }
      else
        FireCallbackInSeparateThread(eo, new ParameterizedThreadStart(this.OnConversationMetaNameInNewThread));
    }

    /// <summary>
    /// This event is fired when the meta_topic property changes
    /// </summary>
    ///<param name="value">The conversation meta_topic</param>
    public event OnConversationMetaTopicHandler OnConversationMetaTopic
    {
      add
      {
        OnConversationMetaTopicHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnMetaTopic;
        do
        {
          temphandler = oldhandler; 
          OnConversationMetaTopicHandler newhandler = (OnConversationMetaTopicHandler) 
            Delegate.Combine(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnMetaTopic, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
      remove
      {
        OnConversationMetaTopicHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnMetaTopic;
        do
        {
          temphandler = oldhandler;
          OnConversationMetaTopicHandler newhandler = (OnConversationMetaTopicHandler)
            Delegate.Remove(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnMetaTopic, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
    }

    // The thread which launches the subscribed event handler routine
    // for the OnConversationMetaTopic event 
    internal void OnConversationMetaTopicInNewThread(object o)
    {
	    OnConversationMetaTopicArgs eo = (OnConversationMetaTopicArgs)o;
	    ehForConversationOnMetaTopic?.Invoke(eo.sender, eo);
    }

    // Fire the OnConversationMetaTopic event to call the associated event handler(s)
    internal void FireOnConversationMetaTopic(SktConversation sender, String value)
    {
      if (ehForConversationOnMetaTopic == null) return;
      OnConversationMetaTopicArgs eo = new OnConversationMetaTopicArgs(sender, value);
      if(gui!=null)
      {
        gui.BeginInvoke(this.ehForConversationOnMetaTopic, new object[] { sender, eo });
      }
      else
        FireCallbackInSeparateThread(eo, new ParameterizedThreadStart(this.OnConversationMetaTopicInNewThread));
    }

    /// <summary>
    /// This event is fired when the meta_guidelines conversation property changes
    /// </summary>
    ///<param name="value">The conversation meta_guidelines</param>
    public event OnConversationMetaGuidelinesHandler OnConversationMetaGuidelines
    {
      add
      {
        OnConversationMetaGuidelinesHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnMetaGuidelines;
        do
        {
          temphandler = oldhandler; 
          OnConversationMetaGuidelinesHandler newhandler = (OnConversationMetaGuidelinesHandler) 
            Delegate.Combine(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnMetaGuidelines, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
      remove
      {
        OnConversationMetaGuidelinesHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnMetaGuidelines;
        do
        {
          temphandler = oldhandler;
          OnConversationMetaGuidelinesHandler newhandler = (OnConversationMetaGuidelinesHandler)
            Delegate.Remove(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnMetaGuidelines, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
    }

    // The thread which launches the subscribed event handler routine
    // for the OnConversationMetaGuidelines event 
    internal void OnConversationMetaGuidelinesInNewThread(object o)
    {
	    OnConversationMetaGuidelinesArgs eo = (OnConversationMetaGuidelinesArgs)o;
	    ehForConversationOnMetaGuidelines?.Invoke(eo.sender, eo);
    }

    // Fire the OnConversationMetaGuidelines event to call the associated event handler(s)
    internal void FireOnConversationMetaGuidelines(SktConversation sender, String value)
    {
      if (ehForConversationOnMetaGuidelines == null) return;
      OnConversationMetaGuidelinesArgs eo = new OnConversationMetaGuidelinesArgs(sender, value);
      if(gui!=null)
      {
        gui.BeginInvoke(this.ehForConversationOnMetaGuidelines, new object[] { sender, eo });
      }
      else
        FireCallbackInSeparateThread(eo, new ParameterizedThreadStart(this.OnConversationMetaGuidelinesInNewThread));
    }

    /// <summary>
    /// This event is fired when the meta_picture property changes
    /// </summary>
    ///<param name="value">The conversation meta_picture</param>
    public event OnConversationMetaPictureHandler OnConversationMetaPicture
    {
      add
      {
        OnConversationMetaPictureHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnMetaPicture;
        do
        {
          temphandler = oldhandler; 
          OnConversationMetaPictureHandler newhandler = (OnConversationMetaPictureHandler) 
            Delegate.Combine(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnMetaPicture, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
      remove
      {
        OnConversationMetaPictureHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnMetaPicture;
        do
        {
          temphandler = oldhandler;
          OnConversationMetaPictureHandler newhandler = (OnConversationMetaPictureHandler)
            Delegate.Remove(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnMetaPicture, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
    }

    // The thread which launches the subscribed event handler routine
    // for the OnConversationMetaPicture event 
    internal void OnConversationMetaPictureInNewThread(object o)
    {
	    OnConversationMetaPictureArgs eo = (OnConversationMetaPictureArgs)o;
	    ehForConversationOnMetaPicture?.Invoke(eo.sender, eo);
    }

    // Fire the OnConversationMetaPicture event to call the associated event handler(s)
    internal void FireOnConversationMetaPicture(SktConversation sender, Byte[] value)
    {
      if (ehForConversationOnMetaPicture == null) return;
      OnConversationMetaPictureArgs eo = new OnConversationMetaPictureArgs(sender, value);
      if(gui!=null)
      {
        gui.BeginInvoke(this.ehForConversationOnMetaPicture, new object[] { sender, eo });
      }
      else
        FireCallbackInSeparateThread(eo, new ParameterizedThreadStart(this.OnConversationMetaPictureInNewThread));
    }

    ///<summary>
    ///This event is triggered when the participant list of a Conversation changes
    ///</summary>
    public event OnConversationParticipantListChangeHandler OnConversationParticipantListChange
    {
      add
      {
        OnConversationParticipantListChangeHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnParticipantListChange;
        do
        {
          temphandler = oldhandler; 
          OnConversationParticipantListChangeHandler newhandler = (OnConversationParticipantListChangeHandler) 
            Delegate.Combine(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnParticipantListChange, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
      remove
      {
        OnConversationParticipantListChangeHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnParticipantListChange;
        do
        {
          temphandler = oldhandler;
          OnConversationParticipantListChangeHandler newhandler = (OnConversationParticipantListChangeHandler)
            Delegate.Remove(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnParticipantListChange, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
    }

    // The thread which launches the subscribed event handler routine
    // for the OnConversationParticipantListChange event 
    internal void OnConversationParticipantListChangeInNewThread(object e)
    {
	    OnConversationParticipantListChangeArgs eo = (OnConversationParticipantListChangeArgs)e;
	    ehForConversationOnParticipantListChange?.Invoke(eo.senderobj, eo);
    }

    // Fire the OnConversationParticipantListChange event to call the
    // associated event handler(s)
    internal void FireOnConversationParticipantListChange(SktConversation sender, OnConversationParticipantListChangeArgs e)
    {
      if (ehForConversationOnParticipantListChange == null) return;
      if(gui!=null)
      {
        gui.BeginInvoke(this.ehForConversationOnParticipantListChange, new object[] { sender, e });
      }
      else
        FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnConversationParticipantListChangeInNewThread));
    }

    // This is the routine which is called to process an
    // OnConversationParticipantListChange event from the transport
    // when an event token is encountered in the return stream.
    internal void ProcessOnConversationParticipantListChange(SktConversation sender)
    {
      if(cyvotraRef.logging)
        cyvotraRef.Log("Event -> OnConversationParticipantListChange");
      OnConversationParticipantListChangeArgs eo = new OnConversationParticipantListChangeArgs();
      int tag=0;
      int next;
      do
      {
        next=cyvotraRef.transport.ReadByte();
        if(next==SKFP.CPO_END_OF_EVENT_PARAMETERS)
          break;
        tag=cyvotraRef.transport.ReadByte();
        if(tag!=SKFP.CPO_END_OF_EVENT_PARAMETERS)
          cyvotraRef.FatalError(String.Format("Invalid event argument tag {0} in OnConversationParticipantListChange",tag));
      }while(tag!=SKFP.CPO_END_OF_EVENT_PARAMETERS);
      cyvotraRef.transport.ResumeSocketReaderFromEvent();
      eo.senderobj=sender;
      FireOnConversationParticipantListChange(sender, eo);
    }

    ///<summary>
    ///This event is triggered when a Message is received
    ///</summary>
    public event OnConversationMessageHandler OnConversationMessage
    {
      add
      {
        OnConversationMessageHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnMessage;
        do
        {
          temphandler = oldhandler; 
          OnConversationMessageHandler newhandler = (OnConversationMessageHandler) 
            Delegate.Combine(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnMessage, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
      remove
      {
        OnConversationMessageHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnMessage;
        do
        {
          temphandler = oldhandler;
          OnConversationMessageHandler newhandler = (OnConversationMessageHandler)
            Delegate.Remove(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnMessage, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
    }

    // The thread which launches the subscribed event handler routine
    // for the OnConversationMessage event 
    internal void OnConversationMessageInNewThread(object e)
    {
	    OnConversationMessageArgs eo = (OnConversationMessageArgs)e;
	    ehForConversationOnMessage?.Invoke(eo.senderobj, eo);
    }

    // Fire the OnConversationMessage event to call the
    // associated event handler(s)
    internal void FireOnConversationMessage(SktConversation sender, OnConversationMessageArgs e)
    {
      if (ehForConversationOnMessage == null) return;
      if(gui!=null)
      {
        gui.BeginInvoke(this.ehForConversationOnMessage, new object[] { sender, e });
      }
      else
        FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnConversationMessageInNewThread));
    }

    // This is the routine which is called to process an
    // OnConversationMessage event from the transport
    // when an event token is encountered in the return stream.
    internal void ProcessOnConversationMessage(SktConversation sender)
    {
      if(cyvotraRef.logging)
        cyvotraRef.Log("Event -> OnConversationMessage");
      OnConversationMessageArgs eo = new OnConversationMessageArgs();
      int tag=0;
      int next;
      do
      {
        next=cyvotraRef.transport.ReadByte();
        if(next==SKFP.CPO_END_OF_EVENT_PARAMETERS)
          break;
        tag=cyvotraRef.transport.ReadByte();
        switch(tag)
        {
          case 1:
            eo.message = (SktMessage)cyvotraRef.decoder.DecodeObject(9);
            break;
          default:
          if(tag!=SKFP.CPO_END_OF_EVENT_PARAMETERS)
          cyvotraRef.FatalError(String.Format("Invalid event argument tag {0} in OnConversationMessage",tag));
        break;
        }
      }while(tag!=SKFP.CPO_END_OF_EVENT_PARAMETERS);
      cyvotraRef.transport.ResumeSocketReaderFromEvent();
      eo.senderobj=sender;
      FireOnConversationMessage(sender, eo);
    }

    ///<summary>
    ///This event is triggered when a Conversation spawns a Conference call
    ///</summary>
    public event OnConversationSpawnConferenceHandler OnConversationSpawnConference
    {
      add
      {
        OnConversationSpawnConferenceHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnSpawnConference;
        do
        {
          temphandler = oldhandler; 
          OnConversationSpawnConferenceHandler newhandler = (OnConversationSpawnConferenceHandler) 
            Delegate.Combine(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnSpawnConference, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
      remove
      {
        OnConversationSpawnConferenceHandler oldhandler, temphandler;
        oldhandler = ehForConversationOnSpawnConference;
        do
        {
          temphandler = oldhandler;
          OnConversationSpawnConferenceHandler newhandler = (OnConversationSpawnConferenceHandler)
            Delegate.Remove(temphandler, value);
          oldhandler = Interlocked.CompareExchange(ref ehForConversationOnSpawnConference, newhandler, temphandler);
        } while (oldhandler != temphandler);
      }
    }

    // The thread which launches the subscribed event handler routine
    // for the OnConversationSpawnConference event 
    internal void OnConversationSpawnConferenceInNewThread(object e)
    {
	    OnConversationSpawnConferenceArgs eo = (OnConversationSpawnConferenceArgs)e;
	    ehForConversationOnSpawnConference?.Invoke(eo.senderobj, eo);
    }

    // Fire the OnConversationSpawnConference event to call the
    // associated event handler(s)
    internal void FireOnConversationSpawnConference(SktConversation sender, OnConversationSpawnConferenceArgs e)
    {
      if (ehForConversationOnSpawnConference == null) return;
      if(gui!=null)
      {
        gui.BeginInvoke(this.ehForConversationOnSpawnConference, new object[] { sender, e });
      }
      else
        FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnConversationSpawnConferenceInNewThread));
    }
  }
}
