/*
 * Two independent settable flags, so a tag can be publisher, subscriber, both or neither.
 */
using System;

namespace FenvoDor
{
    public class PublisherSubscriberTag
    {
        public Boolean Publisher
        {
            get;
            set;
        }

        public Boolean Subscriber
        {
            get;
            set;
        }
    } 
}
