/*
 * Converts one appointment view row from the repository into an Appointment entity, copying it
 * column by column. Each nullable column is tested with its IsXNull method before it is read, so a
 * database null arrives as a C# null or an empty nullable value rather than being read through the
 * typed property. A null row gives a null result.
 */
using System;
using Entities;
using static RepositoryConnector.Repository;

namespace RepositoryConnector.Mappers
{
    internal abstract class AppointmentMapper
    {
        public static Appointment Map(ViewAppointmentsRow row)
        {
            if (row != null)
            {
                // The entity holds a list of categories but the row carries only one. A non-null
                // InitialCategory becomes a one-element array, so a category X gives { X }. A null
                // one leaves Categories null rather than empty.
                string[] categories = null;
                if (!row.IsInitialCategoryNull())
                    categories = new[] { row.InitialCategory };
                var e = new Appointment();
                // Ready is copied with no null test, unlike the columns that follow.
                e.Ready = row.Item_Ready;
                // The casts give both branches of each conditional the property's nullable type,
                // so a null column yields an empty value.
                e.Start = row.IsStartNull() ? (DateTime?)null : row.Start;
                e.End = row.IsEndNull() ? (DateTime?)null : row.End;
                e.StartAssigned = row.IsStartAssignedNull() ? (bool?)null : row.StartAssigned;
                e.ClientCode = row.IsClientNull() ? null : row.Client;
                e.ClientName = row.IsClientNameNull() ? null : row.ClientName;
                e.Description = row.IsDescriptionNull() ? null : row.Description;
                e.Comments = row.IsCommentsNull() ? null : row.Comments;
                e.Appendix = row.IsAppendixNull() ? null : row.Appendix;
                e.Aproximation = row.IsAproximationNull() ? (int?)null : row.Aproximation;
                e.Objective = row.IsObjectiveNull() ? (int?)null : row.Objective;
                e.Action = row.IsActionNull() ? null : row.Action;
                e.Result = row.IsResultNull() ? (int?)null : row.Result;
                e.ResultCause = row.IsResultCauseNull() ? (int?)null : row.ResultCause;
                e.Reference = row.IsReferenceNull() ? null : row.Reference;
                e.ReminderIsSet = row.IsReminderIsSetNull() ? (bool?)null : row.ReminderIsSet;
                e.ReminderMinutesBeforeStart = row.IsReminderMinutesBeforeStartNull() ? (int?)null : row.ReminderMinutesBeforeStart;
                e.Importance = row.IsImportanceNull() ? (int?)null : row.Importance;
                e.Source = row.IsSourceNull() ? null : row.Source;
                e.SourceUserCode = row.IsSourceUserNull() ? null : row.SourceUser;
                e.TargetUserCode = row.IsTargetUserNull() ? null : row.TargetUser;
                e.SourceOfficeCode = row.IsSourceOfficeNull() ? null : row.SourceOffice;
                e.TargetOfficeCode = row.IsTargetOfficeNull() ? null : row.TargetOffice;
                e.Categories = categories;
                e.ExpirationDate = row.IsExpirationDateNull() ? (DateTime?)null : row.ExpirationDate;
                return e;
            }
            else
                return null;
        }
    }
}
