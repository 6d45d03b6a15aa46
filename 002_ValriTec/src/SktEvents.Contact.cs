namespace ValriTec
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class SktEvents : SktEventsBase
    {
        internal void OnContactAssignedCommentInNewThread(object o)
        {
            OnContactAssignedCommentArgs e = (OnContactAssignedCommentArgs) o;
            this.ehForContactOnAssignedComment?.Invoke(e.sender, e);
        }

        internal void OnContactAuthreqTimestampInNewThread(object o)
        {
            OnContactAuthreqTimestampArgs e = (OnContactAuthreqTimestampArgs) o;
            this.ehForContactOnAuthreqTimestamp?.Invoke(e.sender, e);
        }

        internal void OnContactAvailabilityInNewThread(object o)
        {
            OnContactAvailabilityArgs e = (OnContactAvailabilityArgs) o;
            this.ehForContactOnAvailability?.Invoke(e.sender, e);
        }

        internal void OnContactAvatarTimestampInNewThread(object o)
        {
            OnContactAvatarTimestampArgs e = (OnContactAvatarTimestampArgs) o;
            this.ehForContactOnAvatarTimestamp?.Invoke(e.sender, e);
        }

        internal void OnContactDisplaynameInNewThread(object o)
        {
            OnContactDisplaynameArgs e = (OnContactDisplaynameArgs) o;
            this.ehForContactOnDisplayname?.Invoke(e.sender, e);
        }

        internal void OnContactGivenAuthlevelInNewThread(object o)
        {
            OnContactGivenAuthlevelArgs e = (OnContactGivenAuthlevelArgs) o;
            this.ehForContactOnGivenAuthlevel?.Invoke(e.sender, e);
        }

        internal void OnContactGivenDisplaynameInNewThread(object o)
        {
            OnContactGivenDisplaynameArgs e = (OnContactGivenDisplaynameArgs) o;
            this.ehForContactOnGivenDisplayname?.Invoke(e.sender, e);
        }

        internal void OnContactIpcountryInNewThread(object o)
        {
            OnContactIpcountryArgs e = (OnContactIpcountryArgs) o;
            this.ehForContactOnIpcountry?.Invoke(e.sender, e);
        }

        internal void OnContactLastonlineTimestampInNewThread(object o)
        {
            OnContactLastonlineTimestampArgs e = (OnContactLastonlineTimestampArgs) o;
            this.ehForContactOnLastonlineTimestamp?.Invoke(e.sender, e);
        }

        internal void OnContactLastusedTimestampInNewThread(object o)
        {
            OnContactLastusedTimestampArgs e = (OnContactLastusedTimestampArgs) o;
            this.ehForContactOnLastusedTimestamp?.Invoke(e.sender, e);
        }

        internal void OnContactMoodTimestampInNewThread(object o)
        {
            OnContactMoodTimestampArgs e = (OnContactMoodTimestampArgs) o;
            this.ehForContactOnMoodTimestamp?.Invoke(e.sender, e);
        }

        internal void OnContactNrofAuthedBuddiesInNewThread(object o)
        {
            OnContactNrofAuthedBuddiesArgs e = (OnContactNrofAuthedBuddiesArgs) o;
            this.ehForContactOnNrofAuthedBuddies?.Invoke(e.sender, e);
        }

        internal void OnContactProfileTimestampInNewThread(object o)
        {
            OnContactProfileTimestampArgs e = (OnContactProfileTimestampArgs) o;
            this.ehForContactOnProfileTimestamp?.Invoke(e.sender, e);
        }

        internal void OnContactReceivedAuthrequestInNewThread(object o)
        {
            OnContactReceivedAuthrequestArgs e = (OnContactReceivedAuthrequestArgs) o;
            this.ehForContactOnReceivedAuthrequest?.Invoke(e.sender, e);
        }

        internal void OnContactRefreshingInNewThread(object o)
        {
            OnContactRefreshingArgs e = (OnContactRefreshingArgs) o;
            this.ehForContactOnRefreshing?.Invoke(e.sender, e);
        }

        public event OnContactAssignedCommentHandler OnContactAssignedComment
        {
            add
            {
                OnContactAssignedCommentHandler acomHandler;
                OnContactAssignedCommentHandler onContactAssignedComment = this.ehForContactOnAssignedComment;
                do
                {
                    acomHandler = onContactAssignedComment;
                    OnContactAssignedCommentHandler handler3 = (OnContactAssignedCommentHandler) Delegate.Combine(acomHandler, value);
                    onContactAssignedComment = Interlocked.CompareExchange<OnContactAssignedCommentHandler>(ref this.ehForContactOnAssignedComment, handler3, acomHandler);
                }
                while (onContactAssignedComment != acomHandler);
            }
            remove
            {
                OnContactAssignedCommentHandler acomHandler;
                OnContactAssignedCommentHandler onContactAssignedComment = this.ehForContactOnAssignedComment;
                do
                {
                    acomHandler = onContactAssignedComment;
                    OnContactAssignedCommentHandler handler3 = (OnContactAssignedCommentHandler) Delegate.Remove(acomHandler, value);
                    onContactAssignedComment = Interlocked.CompareExchange<OnContactAssignedCommentHandler>(ref this.ehForContactOnAssignedComment, handler3, acomHandler);
                }
                while (onContactAssignedComment != acomHandler);
            }
        }

        public event OnContactAuthreqTimestampHandler OnContactAuthreqTimestamp
        {
            add
            {
                OnContactAuthreqTimestampHandler ahrtHandler;
                OnContactAuthreqTimestampHandler onContactAuthreqTimestamp = this.ehForContactOnAuthreqTimestamp;
                do
                {
                    ahrtHandler = onContactAuthreqTimestamp;
                    OnContactAuthreqTimestampHandler handler3 = (OnContactAuthreqTimestampHandler) Delegate.Combine(ahrtHandler, value);
                    onContactAuthreqTimestamp = Interlocked.CompareExchange<OnContactAuthreqTimestampHandler>(ref this.ehForContactOnAuthreqTimestamp, handler3, ahrtHandler);
                }
                while (onContactAuthreqTimestamp != ahrtHandler);
            }
            remove
            {
                OnContactAuthreqTimestampHandler ahrtHandler;
                OnContactAuthreqTimestampHandler onContactAuthreqTimestamp = this.ehForContactOnAuthreqTimestamp;
                do
                {
                    ahrtHandler = onContactAuthreqTimestamp;
                    OnContactAuthreqTimestampHandler handler3 = (OnContactAuthreqTimestampHandler) Delegate.Remove(ahrtHandler, value);
                    onContactAuthreqTimestamp = Interlocked.CompareExchange<OnContactAuthreqTimestampHandler>(ref this.ehForContactOnAuthreqTimestamp, handler3, ahrtHandler);
                }
                while (onContactAuthreqTimestamp != ahrtHandler);
            }
        }

        public event OnContactAvailabilityHandler OnContactAvailability
        {
            add
            {
                OnContactAvailabilityHandler avalHandler;
                OnContactAvailabilityHandler onContactAvailability = this.ehForContactOnAvailability;
                do
                {
                    avalHandler = onContactAvailability;
                    OnContactAvailabilityHandler handler3 = (OnContactAvailabilityHandler) Delegate.Combine(avalHandler, value);
                    onContactAvailability = Interlocked.CompareExchange<OnContactAvailabilityHandler>(ref this.ehForContactOnAvailability, handler3, avalHandler);
                }
                while (onContactAvailability != avalHandler);
            }
            remove
            {
                OnContactAvailabilityHandler avalHandler;
                OnContactAvailabilityHandler onContactAvailability = this.ehForContactOnAvailability;
                do
                {
                    avalHandler = onContactAvailability;
                    OnContactAvailabilityHandler handler3 = (OnContactAvailabilityHandler) Delegate.Remove(avalHandler, value);
                    onContactAvailability = Interlocked.CompareExchange<OnContactAvailabilityHandler>(ref this.ehForContactOnAvailability, handler3, avalHandler);
                }
                while (onContactAvailability != avalHandler);
            }
        }

        public event OnContactAvatarTimestampHandler OnContactAvatarTimestamp
        {
            add
            {
                OnContactAvatarTimestampHandler avtrHandler;
                OnContactAvatarTimestampHandler onContactAvatarTimestamp = this.ehForContactOnAvatarTimestamp;
                do
                {
                    avtrHandler = onContactAvatarTimestamp;
                    OnContactAvatarTimestampHandler handler3 = (OnContactAvatarTimestampHandler) Delegate.Combine(avtrHandler, value);
                    onContactAvatarTimestamp = Interlocked.CompareExchange<OnContactAvatarTimestampHandler>(ref this.ehForContactOnAvatarTimestamp, handler3, avtrHandler);
                }
                while (onContactAvatarTimestamp != avtrHandler);
            }
            remove
            {
                OnContactAvatarTimestampHandler avtrHandler;
                OnContactAvatarTimestampHandler onContactAvatarTimestamp = this.ehForContactOnAvatarTimestamp;
                do
                {
                    avtrHandler = onContactAvatarTimestamp;
                    OnContactAvatarTimestampHandler handler3 = (OnContactAvatarTimestampHandler) Delegate.Remove(avtrHandler, value);
                    onContactAvatarTimestamp = Interlocked.CompareExchange<OnContactAvatarTimestampHandler>(ref this.ehForContactOnAvatarTimestamp, handler3, avtrHandler);
                }
                while (onContactAvatarTimestamp != avtrHandler);
            }
        }

        public event OnContactDisplaynameHandler OnContactDisplayname
        {
            add
            {
                OnContactDisplaynameHandler dnamHandler;
                OnContactDisplaynameHandler onContactDisplayname = this.ehForContactOnDisplayname;
                do
                {
                    dnamHandler = onContactDisplayname;
                    OnContactDisplaynameHandler handler3 = (OnContactDisplaynameHandler) Delegate.Combine(dnamHandler, value);
                    onContactDisplayname = Interlocked.CompareExchange<OnContactDisplaynameHandler>(ref this.ehForContactOnDisplayname, handler3, dnamHandler);
                }
                while (onContactDisplayname != dnamHandler);
            }
            remove
            {
                OnContactDisplaynameHandler dnamHandler;
                OnContactDisplaynameHandler onContactDisplayname = this.ehForContactOnDisplayname;
                do
                {
                    dnamHandler = onContactDisplayname;
                    OnContactDisplaynameHandler handler3 = (OnContactDisplaynameHandler) Delegate.Remove(dnamHandler, value);
                    onContactDisplayname = Interlocked.CompareExchange<OnContactDisplaynameHandler>(ref this.ehForContactOnDisplayname, handler3, dnamHandler);
                }
                while (onContactDisplayname != dnamHandler);
            }
        }

        public event OnContactGivenAuthlevelHandler OnContactGivenAuthlevel
        {
            add
            {
                OnContactGivenAuthlevelHandler gathHandler;
                OnContactGivenAuthlevelHandler onContactGivenAuthlevel = this.ehForContactOnGivenAuthlevel;
                do
                {
                    gathHandler = onContactGivenAuthlevel;
                    OnContactGivenAuthlevelHandler handler3 = (OnContactGivenAuthlevelHandler) Delegate.Combine(gathHandler, value);
                    onContactGivenAuthlevel = Interlocked.CompareExchange<OnContactGivenAuthlevelHandler>(ref this.ehForContactOnGivenAuthlevel, handler3, gathHandler);
                }
                while (onContactGivenAuthlevel != gathHandler);
            }
            remove
            {
                OnContactGivenAuthlevelHandler gathHandler;
                OnContactGivenAuthlevelHandler onContactGivenAuthlevel = this.ehForContactOnGivenAuthlevel;
                do
                {
                    gathHandler = onContactGivenAuthlevel;
                    OnContactGivenAuthlevelHandler handler3 = (OnContactGivenAuthlevelHandler) Delegate.Remove(gathHandler, value);
                    onContactGivenAuthlevel = Interlocked.CompareExchange<OnContactGivenAuthlevelHandler>(ref this.ehForContactOnGivenAuthlevel, handler3, gathHandler);
                }
                while (onContactGivenAuthlevel != gathHandler);
            }
        }

        public event OnContactGivenDisplaynameHandler OnContactGivenDisplayname
        {
            add
            {
                OnContactGivenDisplaynameHandler gdnmHandler;
                OnContactGivenDisplaynameHandler onContactGivenDisplayname = this.ehForContactOnGivenDisplayname;
                do
                {
                    gdnmHandler = onContactGivenDisplayname;
                    OnContactGivenDisplaynameHandler handler3 = (OnContactGivenDisplaynameHandler) Delegate.Combine(gdnmHandler, value);
                    onContactGivenDisplayname = Interlocked.CompareExchange<OnContactGivenDisplaynameHandler>(ref this.ehForContactOnGivenDisplayname, handler3, gdnmHandler);
                }
                while (onContactGivenDisplayname != gdnmHandler);
            }
            remove
            {
                OnContactGivenDisplaynameHandler gdnmHandler;
                OnContactGivenDisplaynameHandler onContactGivenDisplayname = this.ehForContactOnGivenDisplayname;
                do
                {
                    gdnmHandler = onContactGivenDisplayname;
                    OnContactGivenDisplaynameHandler handler3 = (OnContactGivenDisplaynameHandler) Delegate.Remove(gdnmHandler, value);
                    onContactGivenDisplayname = Interlocked.CompareExchange<OnContactGivenDisplaynameHandler>(ref this.ehForContactOnGivenDisplayname, handler3, gdnmHandler);
                }
                while (onContactGivenDisplayname != gdnmHandler);
            }
        }

        public event OnContactIpcountryHandler OnContactIpcountry
        {
            add
            {
                OnContactIpcountryHandler ipctHandler;
                OnContactIpcountryHandler onContactIpcountry = this.ehForContactOnIpcountry;
                do
                {
                    ipctHandler = onContactIpcountry;
                    OnContactIpcountryHandler handler3 = (OnContactIpcountryHandler) Delegate.Combine(ipctHandler, value);
                    onContactIpcountry = Interlocked.CompareExchange<OnContactIpcountryHandler>(ref this.ehForContactOnIpcountry, handler3, ipctHandler);
                }
                while (onContactIpcountry != ipctHandler);
            }
            remove
            {
                OnContactIpcountryHandler ipctHandler;
                OnContactIpcountryHandler onContactIpcountry = this.ehForContactOnIpcountry;
                do
                {
                    ipctHandler = onContactIpcountry;
                    OnContactIpcountryHandler handler3 = (OnContactIpcountryHandler) Delegate.Remove(ipctHandler, value);
                    onContactIpcountry = Interlocked.CompareExchange<OnContactIpcountryHandler>(ref this.ehForContactOnIpcountry, handler3, ipctHandler);
                }
                while (onContactIpcountry != ipctHandler);
            }
        }

        public event OnContactLastonlineTimestampHandler OnContactLastonlineTimestamp
        {
            add
            {
                OnContactLastonlineTimestampHandler lotsHandler;
                OnContactLastonlineTimestampHandler onContactLastonlineTimestamp = this.ehForContactOnLastonlineTimestamp;
                do
                {
                    lotsHandler = onContactLastonlineTimestamp;
                    OnContactLastonlineTimestampHandler handler3 = (OnContactLastonlineTimestampHandler) Delegate.Combine(lotsHandler, value);
                    onContactLastonlineTimestamp = Interlocked.CompareExchange<OnContactLastonlineTimestampHandler>(ref this.ehForContactOnLastonlineTimestamp, handler3, lotsHandler);
                }
                while (onContactLastonlineTimestamp != lotsHandler);
            }
            remove
            {
                OnContactLastonlineTimestampHandler lotsHandler;
                OnContactLastonlineTimestampHandler onContactLastonlineTimestamp = this.ehForContactOnLastonlineTimestamp;
                do
                {
                    lotsHandler = onContactLastonlineTimestamp;
                    OnContactLastonlineTimestampHandler handler3 = (OnContactLastonlineTimestampHandler) Delegate.Remove(lotsHandler, value);
                    onContactLastonlineTimestamp = Interlocked.CompareExchange<OnContactLastonlineTimestampHandler>(ref this.ehForContactOnLastonlineTimestamp, handler3, lotsHandler);
                }
                while (onContactLastonlineTimestamp != lotsHandler);
            }
        }

        public event OnContactLastusedTimestampHandler OnContactLastusedTimestamp
        {
            add
            {
                OnContactLastusedTimestampHandler luttHandler;
                OnContactLastusedTimestampHandler onContactLastusedTimestamp = this.ehForContactOnLastusedTimestamp;
                do
                {
                    luttHandler = onContactLastusedTimestamp;
                    OnContactLastusedTimestampHandler handler3 = (OnContactLastusedTimestampHandler) Delegate.Combine(luttHandler, value);
                    onContactLastusedTimestamp = Interlocked.CompareExchange<OnContactLastusedTimestampHandler>(ref this.ehForContactOnLastusedTimestamp, handler3, luttHandler);
                }
                while (onContactLastusedTimestamp != luttHandler);
            }
            remove
            {
                OnContactLastusedTimestampHandler luttHandler;
                OnContactLastusedTimestampHandler onContactLastusedTimestamp = this.ehForContactOnLastusedTimestamp;
                do
                {
                    luttHandler = onContactLastusedTimestamp;
                    OnContactLastusedTimestampHandler handler3 = (OnContactLastusedTimestampHandler) Delegate.Remove(luttHandler, value);
                    onContactLastusedTimestamp = Interlocked.CompareExchange<OnContactLastusedTimestampHandler>(ref this.ehForContactOnLastusedTimestamp, handler3, luttHandler);
                }
                while (onContactLastusedTimestamp != luttHandler);
            }
        }

        public event OnContactMoodTimestampHandler OnContactMoodTimestamp
        {
            add
            {
                OnContactMoodTimestampHandler mdtsHandler;
                OnContactMoodTimestampHandler onContactMoodTimestamp = this.ehForContactOnMoodTimestamp;
                do
                {
                    mdtsHandler = onContactMoodTimestamp;
                    OnContactMoodTimestampHandler handler3 = (OnContactMoodTimestampHandler) Delegate.Combine(mdtsHandler, value);
                    onContactMoodTimestamp = Interlocked.CompareExchange<OnContactMoodTimestampHandler>(ref this.ehForContactOnMoodTimestamp, handler3, mdtsHandler);
                }
                while (onContactMoodTimestamp != mdtsHandler);
            }
            remove
            {
                OnContactMoodTimestampHandler mdtsHandler;
                OnContactMoodTimestampHandler onContactMoodTimestamp = this.ehForContactOnMoodTimestamp;
                do
                {
                    mdtsHandler = onContactMoodTimestamp;
                    OnContactMoodTimestampHandler handler3 = (OnContactMoodTimestampHandler) Delegate.Remove(mdtsHandler, value);
                    onContactMoodTimestamp = Interlocked.CompareExchange<OnContactMoodTimestampHandler>(ref this.ehForContactOnMoodTimestamp, handler3, mdtsHandler);
                }
                while (onContactMoodTimestamp != mdtsHandler);
            }
        }

        public event OnContactNrofAuthedBuddiesHandler OnContactNrofAuthedBuddies
        {
            add
            {
                OnContactNrofAuthedBuddiesHandler nfabHandler;
                OnContactNrofAuthedBuddiesHandler onContactNrofAuthedBuddies = this.ehForContactOnNrofAuthedBuddies;
                do
                {
                    nfabHandler = onContactNrofAuthedBuddies;
                    OnContactNrofAuthedBuddiesHandler handler3 = (OnContactNrofAuthedBuddiesHandler) Delegate.Combine(nfabHandler, value);
                    onContactNrofAuthedBuddies = Interlocked.CompareExchange<OnContactNrofAuthedBuddiesHandler>(ref this.ehForContactOnNrofAuthedBuddies, handler3, nfabHandler);
                }
                while (onContactNrofAuthedBuddies != nfabHandler);
            }
            remove
            {
                OnContactNrofAuthedBuddiesHandler nfabHandler;
                OnContactNrofAuthedBuddiesHandler onContactNrofAuthedBuddies = this.ehForContactOnNrofAuthedBuddies;
                do
                {
                    nfabHandler = onContactNrofAuthedBuddies;
                    OnContactNrofAuthedBuddiesHandler handler3 = (OnContactNrofAuthedBuddiesHandler) Delegate.Remove(nfabHandler, value);
                    onContactNrofAuthedBuddies = Interlocked.CompareExchange<OnContactNrofAuthedBuddiesHandler>(ref this.ehForContactOnNrofAuthedBuddies, handler3, nfabHandler);
                }
                while (onContactNrofAuthedBuddies != nfabHandler);
            }
        }

        public event OnContactProfileTimestampHandler OnContactProfileTimestamp
        {
            add
            {
                OnContactProfileTimestampHandler pftsHandler;
                OnContactProfileTimestampHandler onContactProfileTimestamp = this.ehForContactOnProfileTimestamp;
                do
                {
                    pftsHandler = onContactProfileTimestamp;
                    OnContactProfileTimestampHandler handler3 = (OnContactProfileTimestampHandler) Delegate.Combine(pftsHandler, value);
                    onContactProfileTimestamp = Interlocked.CompareExchange<OnContactProfileTimestampHandler>(ref this.ehForContactOnProfileTimestamp, handler3, pftsHandler);
                }
                while (onContactProfileTimestamp != pftsHandler);
            }
            remove
            {
                OnContactProfileTimestampHandler pftsHandler;
                OnContactProfileTimestampHandler onContactProfileTimestamp = this.ehForContactOnProfileTimestamp;
                do
                {
                    pftsHandler = onContactProfileTimestamp;
                    OnContactProfileTimestampHandler handler3 = (OnContactProfileTimestampHandler) Delegate.Remove(pftsHandler, value);
                    onContactProfileTimestamp = Interlocked.CompareExchange<OnContactProfileTimestampHandler>(ref this.ehForContactOnProfileTimestamp, handler3, pftsHandler);
                }
                while (onContactProfileTimestamp != pftsHandler);
            }
        }

        public event OnContactReceivedAuthrequestHandler OnContactReceivedAuthrequest
        {
            add
            {
                OnContactReceivedAuthrequestHandler rqthHandler;
                OnContactReceivedAuthrequestHandler onContactReceivedAuthrequest = this.ehForContactOnReceivedAuthrequest;
                do
                {
                    rqthHandler = onContactReceivedAuthrequest;
                    OnContactReceivedAuthrequestHandler handler3 = (OnContactReceivedAuthrequestHandler) Delegate.Combine(rqthHandler, value);
                    onContactReceivedAuthrequest = Interlocked.CompareExchange<OnContactReceivedAuthrequestHandler>(ref this.ehForContactOnReceivedAuthrequest, handler3, rqthHandler);
                }
                while (onContactReceivedAuthrequest != rqthHandler);
            }
            remove
            {
                OnContactReceivedAuthrequestHandler rqthHandler;
                OnContactReceivedAuthrequestHandler onContactReceivedAuthrequest = this.ehForContactOnReceivedAuthrequest;
                do
                {
                    rqthHandler = onContactReceivedAuthrequest;
                    OnContactReceivedAuthrequestHandler handler3 = (OnContactReceivedAuthrequestHandler) Delegate.Remove(rqthHandler, value);
                    onContactReceivedAuthrequest = Interlocked.CompareExchange<OnContactReceivedAuthrequestHandler>(ref this.ehForContactOnReceivedAuthrequest, handler3, rqthHandler);
                }
                while (onContactReceivedAuthrequest != rqthHandler);
            }
        }

        public event OnContactRefreshingHandler OnContactRefreshing
        {
            add
            {
                OnContactRefreshingHandler rfshHandler;
                OnContactRefreshingHandler onContactRefreshing = this.ehForContactOnRefreshing;
                do
                {
                    rfshHandler = onContactRefreshing;
                    OnContactRefreshingHandler handler3 = (OnContactRefreshingHandler) Delegate.Combine(rfshHandler, value);
                    onContactRefreshing = Interlocked.CompareExchange<OnContactRefreshingHandler>(ref this.ehForContactOnRefreshing, handler3, rfshHandler);
                }
                while (onContactRefreshing != rfshHandler);
            }
            remove
            {
                OnContactRefreshingHandler rfshHandler;
                OnContactRefreshingHandler onContactRefreshing = this.ehForContactOnRefreshing;
                do
                {
                    rfshHandler = onContactRefreshing;
                    OnContactRefreshingHandler handler3 = (OnContactRefreshingHandler) Delegate.Remove(rfshHandler, value);
                    onContactRefreshing = Interlocked.CompareExchange<OnContactRefreshingHandler>(ref this.ehForContactOnRefreshing, handler3, rfshHandler);
                }
                while (onContactRefreshing != rfshHandler);
            }
        }

        internal void FireOnContactAssignedComment(SktContact sender, string value)
        {
            if (this.ehForContactOnAssignedComment != null)
            {
                OnContactAssignedCommentArgs e = new OnContactAssignedCommentArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnAssignedComment, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactAssignedCommentInNewThread));
                }
            }
        }

        internal void FireOnContactAuthreqTimestamp(SktContact sender, DateTime value)
        {
            if (this.ehForContactOnAuthreqTimestamp != null)
            {
                OnContactAuthreqTimestampArgs e = new OnContactAuthreqTimestampArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnAuthreqTimestamp, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactAuthreqTimestampInNewThread));
                }
            }
        }

        internal void FireOnContactAvailability(SktContact sender, SktContact.AVAILABILITY value)
        {
            if (this.ehForContactOnAvailability != null)
            {
                OnContactAvailabilityArgs e = new OnContactAvailabilityArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnAvailability, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactAvailabilityInNewThread));
                }
            }
        }

        internal void FireOnContactAvatarTimestamp(SktContact sender, DateTime value)
        {
            if (this.ehForContactOnAvatarTimestamp != null)
            {
                OnContactAvatarTimestampArgs e = new OnContactAvatarTimestampArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnAvatarTimestamp, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactAvatarTimestampInNewThread));
                }
            }
        }

        internal void FireOnContactDisplayname(SktContact sender, string value)
        {
            if (this.ehForContactOnDisplayname != null)
            {
                OnContactDisplaynameArgs e = new OnContactDisplaynameArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnDisplayname, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactDisplaynameInNewThread));
                }
            }
        }

        internal void FireOnContactGivenAuthlevel(SktContact sender, SktContact.AUTHLEVEL value)
        {
            if (this.ehForContactOnGivenAuthlevel != null)
            {
                OnContactGivenAuthlevelArgs e = new OnContactGivenAuthlevelArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnGivenAuthlevel, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactGivenAuthlevelInNewThread));
                }
            }
        }

        internal void FireOnContactGivenDisplayname(SktContact sender, string value)
        {
            if (this.ehForContactOnGivenDisplayname != null)
            {
                OnContactGivenDisplaynameArgs e = new OnContactGivenDisplaynameArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnGivenDisplayname, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactGivenDisplaynameInNewThread));
                }
            }
        }

        internal void FireOnContactIpcountry(SktContact sender, string value)
        {
            if (this.ehForContactOnIpcountry != null)
            {
                OnContactIpcountryArgs e = new OnContactIpcountryArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnIpcountry, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactIpcountryInNewThread));
                }
            }
        }

        internal void FireOnContactLastonlineTimestamp(SktContact sender, DateTime value)
        {
            if (this.ehForContactOnLastonlineTimestamp != null)
            {
                OnContactLastonlineTimestampArgs e = new OnContactLastonlineTimestampArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnLastonlineTimestamp, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactLastonlineTimestampInNewThread));
                }
            }
        }

        internal void FireOnContactLastusedTimestamp(SktContact sender, DateTime value)
        {
            if (this.ehForContactOnLastusedTimestamp != null)
            {
                OnContactLastusedTimestampArgs e = new OnContactLastusedTimestampArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnLastusedTimestamp, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactLastusedTimestampInNewThread));
                }
            }
        }

        internal void FireOnContactMoodTimestamp(SktContact sender, DateTime value)
        {
            if (this.ehForContactOnMoodTimestamp != null)
            {
                OnContactMoodTimestampArgs e = new OnContactMoodTimestampArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnMoodTimestamp, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactMoodTimestampInNewThread));
                }
            }
        }

        internal void FireOnContactNrofAuthedBuddies(SktContact sender, uint value)
        {
            if (this.ehForContactOnNrofAuthedBuddies != null)
            {
                OnContactNrofAuthedBuddiesArgs e = new OnContactNrofAuthedBuddiesArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnNrofAuthedBuddies, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactNrofAuthedBuddiesInNewThread));
                }
            }
        }

        internal void FireOnContactProfileTimestamp(SktContact sender, DateTime value)
        {
            if (this.ehForContactOnProfileTimestamp != null)
            {
                OnContactProfileTimestampArgs e = new OnContactProfileTimestampArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnProfileTimestamp, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactProfileTimestampInNewThread));
                }
            }
        }

        internal void FireOnContactReceivedAuthrequest(SktContact sender, string value)
        {
            if (this.ehForContactOnReceivedAuthrequest != null)
            {
                OnContactReceivedAuthrequestArgs e = new OnContactReceivedAuthrequestArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnReceivedAuthrequest, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactReceivedAuthrequestInNewThread));
                }
            }
        }

        internal void FireOnContactRefreshing(SktContact sender, bool value)
        {
            if (this.ehForContactOnRefreshing != null)
            {
                OnContactRefreshingArgs e = new OnContactRefreshingArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnRefreshing, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactRefreshingInNewThread));
                }
            }
        }
    }
}
