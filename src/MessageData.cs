using System;

namespace Boomerang07
{
    // One row of the timetable: a message that is due to return.
    class MessageData
    {
        public String entryID;
        public String subject;
    }
}
