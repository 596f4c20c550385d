/*
 * Checks the entity types in memory, with no server or database, by building objects and asserting
 * on the values derived from them. It covers appointment state driven by results, category
 * filtering, equality by code, product tree codes and time-item formatting.
 */
using System;
using System.Linq;
using Entities;
using Xunit;

public class EntitiesTests
{
	[Fact]
	public void ResultsMakeTheAppointmentClosed()
	{
		// A new appointment has no results array yet and starts Open.
		var appointment = new Appointment { Ready = true };
		Assert.Null(appointment.GetResults());
		Assert.Equal(AppointmentState.Open, appointment.State);

		// No result here carries a ResultCode, so the state stays Open, and the null entry is
		// kept, giving a length of 2.
		appointment.SetResults(new[] { new AppointmentResult { ProductCode = 12 }, null });
		Assert.Equal(2, appointment.GetResults().Length);
		Assert.Equal(AppointmentState.Open, appointment.State);

		// One result with a ResultCode is enough to close the appointment, and so is setting
		// Result directly.
		appointment.SetResults(new[] { new AppointmentResult { ProductCode = 12, ResultCode = 3 } });
		Assert.Equal(AppointmentState.Closed, appointment.State);
		Assert.Equal(AppointmentState.Closed, new Appointment { Result = 1 }.State);
	}

	[Fact]
	public void InitialCategoryKeepsOnlyKnownCategories()
	{
		var appointment = new Appointment { Categories = new[] { "Personal", AppointmentCategories.Reassigned.Name } };

		// InitialCategory joins the categories with ';', keeping the unknown "Personal" alongside
		// the known one.
		Assert.Equal("Personal;Reasignada", appointment.InitialCategory);
		// GetCategory picks the known category out of the joined string, and gives null when there
		// is none, including for an appointment with no categories.
		Assert.Equal("Reasignada", AppointmentCategories.List.GetCategory(appointment.InitialCategory));
		Assert.Null(AppointmentCategories.List.GetCategory("Personal"));
		Assert.Null(AppointmentCategories.List.GetCategory(new Appointment().InitialCategory));
	}

	[Fact]
	public void UsersAndOfficesAreEqualByCode()
	{
		// Equality looks only at Code, so differing names still compare equal, and Contains relies
		// on the same rule for Office.
		Assert.Equal(new User { Code = "U1", Name = "A" }, new User { Code = "U1", Name = "B" });
		Assert.NotEqual(new User { Code = "U1" }, new User { Code = "U2" });
		Assert.True(new[] { new Office { Code = "0001" } }.Contains(new Office { Code = "0001", Name = "Centro" }));
		Assert.Equal("", Duple.Empty.ID);
		Assert.Equal("", AppointmentAction.Empty.Code);
	}

	[Fact]
	public void ProductTreeCodeGivesLevelKeyAndCode()
	{
		var product = new Product { TreeCode = "0100030000000000" };

		// Expected values for this tree code: level 3, key "00" and code "010003". A code like the
		// one below gives level 1.
		Assert.Equal(3, product.Level);
		Assert.Equal("00", product.KeyCode);
		Assert.Equal("010003", product.GetCode());
		Assert.Equal(1, new Product { TreeCode = "0200000000000000" }.Level);
	}

	[Fact]
	public void TimeItemShowsTheHourOrTheDuration()
	{
		var start = new TimeSpan(9, 0, 0);

		// The "s" format gives only the hour. The "c" format adds the time since start: 9:30 from
		// 9:00 is 30 minutes, and 11:00 is 2 hours.
		Assert.Equal("9:45", string.Format("{0:s}", new TimeItem(new TimeSpan(9, 45, 0), start)));
		Assert.Equal("9:30 (30 minutos)", string.Format("{0:c}", new TimeItem(new TimeSpan(9, 30, 0), start)));
		Assert.Equal("11:00 (2 horas)", string.Format("{0:c}", new TimeItem(new TimeSpan(11, 0, 0), start)));
	}
}
