// Sustituye al ensamblado de interoperabilidad de Office (office.dll, Microsoft.Office.Core): barras de
// comandos y cinta, solo lo que usa el complemento (004) para sus menús y la ventana de las citas.
// OutlookStandIn.CommandBarSet y compañía los implementan.
using System.Collections;

namespace Microsoft.Office.Core
{
    #region Barras de comandos

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    public interface CommandBars
    {
        CommandBar this[object Index] { get; }
        CommandBar ActiveMenuBar { get; }
        CommandBarControl FindControl(object Type, object Id, object Tag, object Visible);
    }

    public interface CommandBar
    {
        CommandBarControls Controls { get; }
        bool Visible { get; set; }
        CommandBarControl FindControl(object Type, object Id, object Tag, object Visible, object Recursive);
    }

    public interface CommandBarControls : IEnumerable
    {
        int Count { get; }
        CommandBarControl this[object Index] { get; }
        CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary);
    }

    public interface CommandBarControl
    {
        int Id { get; }
        string Caption { get; set; }
        string Tag { get; set; }
        bool Visible { get; set; }
        bool BeginGroup { get; set; }
        void Execute();
    }

    public interface CommandBarButton : CommandBarControl
    {
        MsoButtonState State { get; set; }
        MsoButtonStyle Style { get; set; }
        stdole.IPictureDisp Picture { get; set; }
        event _CommandBarButtonEvents_ClickEventHandler Click;
    }

    public interface CommandBarPopup : CommandBarControl
    {
        CommandBarControls Controls { get; }
    }

    #endregion

    #region Cinta

    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    /// <summary>
    /// Only Context exists here; the Office IRibbonControl also exposes Id and Tag.
    /// </summary>
    public interface IRibbonControl
    {
        object Context { get; }
    }

    /// <summary>
    /// Only Invalidate exists here; the Office IRibbonUI also has InvalidateControl and
    /// InvalidateControlMso.
    /// </summary>
    public interface IRibbonUI
    {
        void Invalidate();
    }

    #endregion

    #region Enumeraciones

    public enum MsoControlType { msoControlButton = 1, msoControlPopup = 10 }
    public enum MsoButtonState { msoButtonUp = 0, msoButtonDown = -1 }
    public enum MsoButtonStyle { msoButtonCaption = 2 }
    public enum MsoCTPDockPosition { msoCTPDockPositionBottom = 3 }
    public enum MsoCTPDockPositionRestrict { msoCTPDockPositionRestrictNoVertical = 3 }

    #endregion
}
