// Espacios de nombres que solo se importan (frmSearch.cs y frmInitPage.cs) y no tienen tipos.
namespace AgendaComercial_AddIn.Language
{
}

namespace AgendaComercial_AddIn.DataManagement.DataAccess
{
}
