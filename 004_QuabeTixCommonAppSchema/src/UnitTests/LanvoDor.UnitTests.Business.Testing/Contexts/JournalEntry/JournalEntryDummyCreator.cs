/*
 * Builds a journal-entry test fixture with one movement, numbered 1, whose detail amount is 10.
 * Company, user, instance and entry IDs are fixed Guids, so every call gives the same identifiers;
 * each call still returns new objects.
 */
using LanvoDor.CommonApp.Schema;
using LanvoDor.Common.Base.Schema;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.UnitTests.JournalEntryDummy
{
    /// <summary>
    /// Clase que representa la entidad dummy mediante su constructor
    /// </summary>
    public class JournalEntryDummyCreator
    {
        public static JournalEntry Create()
        {
            JournalEntry journalDummy = new JournalEntry();

            JournalEntryMovement movement = new JournalEntryMovement();
            movement.Number = 1;

            JournalEntryMovementDetail detail = new JournalEntryMovementDetail();
            detail.Amount = 10;


            movement.Detail = detail;

            // Set from the clock, so it differs between calls; tests should not compare it with a
            // fixed value.
            journalDummy.Date = DateTime.Now;

            journalDummy.Movements = new List<JournalEntryMovement>() { movement };
            // company, user and ID are inherited members, since JournalEntry declares only Date,
            // InstanceID and Movements.
            journalDummy.company = Guid.Parse("6E20E1BC-5700-4816-B75F-0CB9FE078705");
            journalDummy.user = Guid.Parse("2C566546-9A41-4FF3-8E2F-A6C7DCA15898");
            journalDummy.InstanceID = Guid.Parse("0F52562A-36E1-4010-A1C3-AC846672B28B");
            journalDummy.ID = Guid.Parse("B0DA8C32-F9AE-4929-8EAB-3A01393E55C9");

            return journalDummy;
        }
    }
}
