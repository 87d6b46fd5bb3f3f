// Stand-in for the VSTO runtime that hosts an Outlook add-in (Microsoft.Office.Tools, .Ribbon, .Outlook and the
// ribbon enum of Microsoft.Office.Core); it is not that runtime. It holds the ribbon objects an add-in builds and
// lets a host raise the ribbon's Load (RaiseLoad) and a button's Click (PerformClick). There is no Office UI.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize
    {
        RibbonControlSizeRegular,
        RibbonControlSizeLarge
    }
}

namespace Microsoft.Office.Tools
{
    /// <summary>The class a host loads: it creates the add-in's ribbons.</summary>
    public abstract class AddInBase
    {
        public abstract RibbonBase[] CreateRibbonObjects();
    }
}

namespace Microsoft.Office.Tools.Outlook
{
    public class Factory
    {
        private readonly RibbonFactory ribbonFactory = new RibbonFactory();

        public RibbonFactory GetRibbonFactory()
        {
            return ribbonFactory;
        }
    }

    public interface IFormRegion
    {
    }

    public abstract class FormRegionCollectionBase : ReadOnlyCollection<IFormRegion>
    {
        protected FormRegionCollectionBase(IList<IFormRegion> list)
            : base(list)
        {
        }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public class RibbonUIEventArgs : EventArgs
    {
    }

    public class RibbonControlEventArgs : EventArgs
    {
    }

    public enum RibbonControlIdType
    {
        Custom,
        Office
    }

    public class ControlId
    {
        public RibbonControlIdType ControlIdType { get; set; }
    }

    /// <summary>Makes the ribbon controls and keeps the ribbons made with it.</summary>
    public class RibbonFactory
    {
        internal readonly List<RibbonBase> Ribbons = new List<RibbonBase>();

        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }
        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }
        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }
        public RibbonCheckBox CreateRibbonCheckBox() { return new RibbonCheckBox(); }
    }

    public abstract class RibbonBase : Component
    {
        protected RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
            Tabs = new List<RibbonTab>();
            factory.Ribbons.Add(this);
        }

        public RibbonFactory Factory { get; private set; }
        public IList<RibbonTab> Tabs { get; private set; }
        public string Name { get; set; }
        public string RibbonType { get; set; }

        public event RibbonUIEventHandler Load;

        /// <summary>What Office does when it shows the ribbon.</summary>
        public void RaiseLoad()
        {
            if (Load != null)
                Load(this, new RibbonUIEventArgs());
        }
    }

    /// <summary>Layout calls do nothing: there is no ribbon on screen.</summary>
    public abstract class RibbonControl
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public class RibbonTab : RibbonControl
    {
        internal RibbonTab()
        {
            ControlId = new ControlId();
            Groups = new List<RibbonGroup>();
        }

        public ControlId ControlId { get; private set; }
        public IList<RibbonGroup> Groups { get; private set; }
    }

    public class RibbonGroup : RibbonControl
    {
        internal RibbonGroup()
        {
            Items = new List<RibbonControl>();
        }

        public IList<RibbonControl> Items { get; private set; }
    }

    public class RibbonButton : RibbonControl
    {
        internal RibbonButton() { }

        public Microsoft.Office.Core.RibbonControlSize ControlSize { get; set; }
        public string Description { get; set; }
        public Image Image { get; set; }
        public bool ShowImage { get; set; }
        public object Tag { get; set; }

        public event RibbonControlEventHandler Click;

        /// <summary>What Office does when the user clicks the button.</summary>
        public void PerformClick()
        {
            if (Click != null)
                Click(this, new RibbonControlEventArgs());
        }
    }

    public class RibbonCheckBox : RibbonControl
    {
        internal RibbonCheckBox() { }

        public bool Checked { get; set; }
    }

    public abstract class RibbonCollectionBase
    {
        private readonly RibbonFactory factory;

        protected RibbonCollectionBase(RibbonFactory factory)
        {
            this.factory = factory;
        }

        protected T GetRibbon<T>() where T : RibbonBase
        {
            return factory.Ribbons.OfType<T>().FirstOrDefault();
        }

        /// <summary>There is one Outlook window here, so every window has these same ribbons.</summary>
        protected T GetRibbonContextCollection<T>(object context) where T : RibbonCollectionBase
        {
            return (T)this;
        }
    }
}
