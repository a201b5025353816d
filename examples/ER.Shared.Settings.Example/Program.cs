/*
 * Builds a rule's conditions, actions and schedule, prints each one's description, then
 * round-trips all three through DataContractSerializer and prints the read-back copies to show the
 * settings survive saving. SaveAndReadBack writes to an in-memory stream and reads from it again,
 * so nothing touches the disk.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using C2Common.AD;
using ER.Shared.Settings.Actions;
using ER.Shared.Settings.Filters;
using ER.Shared.Settings.Scheduler;

namespace ER.Shared.Settings.Example
{
    /// <summary>
    /// Builds the parts of a rule as the product's programs do, prints their descriptions,
    /// then saves them with DataContractSerializer and reads them back.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Serializes with a serializer built for the static type T, so the declared type fixes the
        /// root contract; ReadObject returns a new object rather than value itself.
        /// </summary>
        private static T SaveAndReadBack<T>(T value)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                Console.WriteLine("  saved {0}: {1} bytes", typeof(T).Name, stream.Length);
                // Rewinds the stream after writing; without this ReadObject would start at the end
                // and find no data.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        private static void Main()
        {
            // Two conditions: a recipient address list that includes a wildcard entry, and a
            // negated group-membership check on the sender.
            FilterCollection conditions = new FilterCollection(
                new FilterUserSmtpAddress(new AddressVector("*@partner.com; boss@corp.com"), true, EnumPersonType.Recipient),
                new FilterNot(new FilterUserIsMemberOfGroup(new CDistinguishedName("CN=Interns,OU=Staff,DC=corp,DC=com"), EnumPersonType.Sender)));

            CRuleActionsContainer actions = new CRuleActionsContainer();
            actions.Add(new ActionForceEmailFormat { TargetFormat = EnumMailFormat.Html, TargetHtmlFont = new Font("Calibri", 11) });
            ActionApplyMessageComposition composition = new ActionApplyMessageComposition();
            composition.CompositionLayout.Html.Bottom.Content = "<p>Kind regards, {DisplayName}</p>";
            actions.Add(composition);

            // Weekly pattern every second week on two days; the nested collection initializer
            // calls Add on the DaysOfWeek collection the pattern already holds instead of
            // assigning a new one.
            CScheduleDesc schedule = new CScheduleDesc { Active = true, Desc = new CScheduleWeeklyDesc { Interval = 2, DaysOfWeek = { DayOfWeek.Monday, DayOfWeek.Thursday } } };

            Console.WriteLine("Conditions (valid: {0}):", conditions.IsValid());
            foreach (Filter filter in conditions)
                Console.WriteLine("  {0}", filter is FilterUserSmtpAddress ? string.Join("; ", ((FilterUserSmtpAddress)filter).Addresses) : filter.ToString());
            Console.WriteLine("Actions:");
            foreach (IRuleActionDesc action in actions)
                Console.WriteLine("  {0}: {1}", action.DisplayName, action.Description);
            Console.WriteLine("Schedule: {0}", schedule.StringDescription);

            Console.WriteLine("Saving and reading back:");
            FilterCollection readConditions = SaveAndReadBack(conditions);
            CRuleActionsContainer readActions = SaveAndReadBack(actions);
            CScheduleDesc readSchedule = SaveAndReadBack(schedule);

            Console.WriteLine("Read back:");
            // Index 1 is the negated group filter, printed by its ToString after the read-back.
            Console.WriteLine("  condition 2: {0}", readConditions[1]);
            foreach (IRuleActionDesc action in readActions)
                Console.WriteLine("  {0}: {1}", action.DisplayName, action.Description);
            // The cast depends on the composition being the second action added, because the
            // read-back container keeps the order of its items.
            Console.WriteLine("  bottom of the HTML composition: {0}", ((ActionApplyMessageComposition)readActions[1]).CompositionLayout.Html.Bottom.Content);
            Console.WriteLine("  schedule: {0} (active: {1})", readSchedule.StringDescription, readSchedule.Active);
        }
    }
}
