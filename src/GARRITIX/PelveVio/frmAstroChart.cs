/*
 * Declares the controls of a Telerik RadForm as properties and uses the property setters to
 * connect the form's event handlers to the controls that need them. Each event-bearing property
 * keeps its control in a private backing field. Assigning a new control first unsubscribes the
 * handlers from the old instance, then stores the new one, then subscribes the handlers to it. A
 * handler is therefore attached to at most one instance of that control at a time. Setters are
 * marked MethodImplOptions.Synchronized, so concurrent assignments on one form run one after
 * another under a lock on the form instance. The other controls are plain auto-properties, and
 * replacing one changes only the reference.
 */
using Microsoft.VisualBasic;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace GARRITIX.PelveVio
{
	internal partial class frmAstroChart : RadForm
	{
		/// <summary>
		/// Backing fields for the controls whose events are wired in their setters; code must
		/// assign through the property, since writing the field directly neither detaches nor
		/// attaches any handler.
		/// </summary>
		private RadPanel _RadPanelAstro;
		private RadGridView _RadGridViewNatalAspects;
		private RadCheckBox _RadCheckBoxSeparation;
		private RadCheckBox _RadCheckBoxAllAbove;
		private RadCheckBox _RadCheckBoxAll15DegreeAspects;
		private RadCheckBox _RadCheckBoxAllPoint2;
		private RadCheckBox _RadCheckBoxAllPoint1;
		private RadButton _RadButtonClose;
		private RadRadioButton _RadRadioButtonHelio;
		private RadRadioButton _RadRadioButtonGeo;
		private RadToggleButton _RadToggleButtonSpeculum;
		private RadSpinEditor _RadSpinEditorDays;

		/// <summary>
		/// Plain auto-property with no event wiring.
		/// </summary>
		internal virtual TableLayoutPanel TableLayoutPanel1 { get; set; }
		internal virtual RadPanel RadPanelAstro
		{
			get { return _RadPanelAstro; }
			// Synchronized locks on this instance for the whole setter, so the detach, store and
			// attach steps of two concurrent assignments cannot interleave; the getter takes no
			// lock.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The null check lets the first assignment, when the field is still null, run
				// without a NullReferenceException.
				if (_RadPanelAstro != null)
				{
					// Detaching first stops the old panel from calling RadPanelAstro_Paint after
					// it is replaced, and drops its delegate reference to this form.
					_RadPanelAstro.Paint -= RadPanelAstro_Paint;
				}
				_RadPanelAstro = value;
				// Assigning null stops after the detach step, leaving no panel with
				// RadPanelAstro_Paint attached.
				if (_RadPanelAstro != null)
				{
					_RadPanelAstro.Paint += RadPanelAstro_Paint;
				}
			}
		}
		/// <summary>
		/// All ten handlers are removed and then added in matching order. Reassigning the same grid
		/// therefore leaves each handler subscribed once. A handler added below without a matching
		/// removal above would stay on a replaced grid, and would be subscribed twice if the same
		/// grid were reassigned.
		/// </summary>
		internal virtual RadGridView RadGridViewNatalAspects
		{
			get { return _RadGridViewNatalAspects; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_RadGridViewNatalAspects != null)
				{
					_RadGridViewNatalAspects.ViewCellFormatting -= RadGridViewNatalAspects_ViewCellFormatting;
					_RadGridViewNatalAspects.SortChanged -= RadGridViewNatalAspects_SortChanged;
					_RadGridViewNatalAspects.GroupSummaryEvaluate -= RadGridViewNatalAspects_GroupSummaryEvaluate;
					_RadGridViewNatalAspects.CellFormatting -= RadGridViewNatalAspects_CellFormatting;
					_RadGridViewNatalAspects.RowFormatting -= RadGridViewNatalAspects_RowFormatting;
					_RadGridViewNatalAspects.CellClick -= RadGridViewNatalAspects_CellClick;
					_RadGridViewNatalAspects.PrintCellFormatting -= RadGridViewNatalAspects_PrintCellFormatting;
					_RadGridViewNatalAspects.ValueChanged -= RadGridViewNatalAspects_ValueChanged;
					_RadGridViewNatalAspects.GroupByChanged -= RadGridViewNatalAspects_GroupByChanged;
					_RadGridViewNatalAspects.ContextMenuOpening -= RadGridViewNatalAspects_ContextMenuOpening;
				}
				// The field is swapped only after every old subscription is removed, so no handler
				// is left on the outgoing grid.
				_RadGridViewNatalAspects = value;
				if (_RadGridViewNatalAspects != null)
				{
					_RadGridViewNatalAspects.ViewCellFormatting += RadGridViewNatalAspects_ViewCellFormatting;
					_RadGridViewNatalAspects.SortChanged += RadGridViewNatalAspects_SortChanged;
					_RadGridViewNatalAspects.GroupSummaryEvaluate += RadGridViewNatalAspects_GroupSummaryEvaluate;
					_RadGridViewNatalAspects.CellFormatting += RadGridViewNatalAspects_CellFormatting;
					_RadGridViewNatalAspects.RowFormatting += RadGridViewNatalAspects_RowFormatting;
					_RadGridViewNatalAspects.CellClick += RadGridViewNatalAspects_CellClick;
					_RadGridViewNatalAspects.PrintCellFormatting += RadGridViewNatalAspects_PrintCellFormatting;
					_RadGridViewNatalAspects.ValueChanged += RadGridViewNatalAspects_ValueChanged;
					_RadGridViewNatalAspects.GroupByChanged += RadGridViewNatalAspects_GroupByChanged;
					_RadGridViewNatalAspects.ContextMenuOpening += RadGridViewNatalAspects_ContextMenuOpening;
				}
			}
		}
		/// <summary>
		/// Auto-properties from here to RadLabel6 carry no event wiring.
		/// </summary>
		internal virtual RadGroupBox RadGroupBoxStandardAspects { get; set; }

		internal virtual RadLabel RadLabel7 { get; set; }

		internal virtual RadLabel RadLabel6 { get; set; }

		/// <summary>
		/// Wires RadCheckBoxSeparation_ToggleStateChanged to the check box's toggle changes, using
		/// the same detach, store and attach sequence.
		/// </summary>
		internal virtual RadCheckBox RadCheckBoxSeparation
		{
			get { return _RadCheckBoxSeparation; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_RadCheckBoxSeparation != null)
				{
					_RadCheckBoxSeparation.ToggleStateChanged -= RadCheckBoxSeparation_ToggleStateChanged;
				}
				_RadCheckBoxSeparation = value;
				if (_RadCheckBoxSeparation != null)
				{
					_RadCheckBoxSeparation.ToggleStateChanged += RadCheckBoxSeparation_ToggleStateChanged;
				}
			}
		}

		/// <summary>
		/// No event is wired through these two spin editor properties.
		/// </summary>
		internal virtual RadSpinEditor RadSpinEditorHigherLimit { get; set; }
		internal virtual RadSpinEditor RadSpinEditorLowerLimit { get; set; }
		/// <summary>
		/// Wires RadCheckBoxAllAbove_ToggleStateChanged to toggle changes of this check box.
		/// </summary>
		internal virtual RadCheckBox RadCheckBoxAllAbove
		{
			get { return _RadCheckBoxAllAbove; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_RadCheckBoxAllAbove != null)
				{
					_RadCheckBoxAllAbove.ToggleStateChanged -= RadCheckBoxAllAbove_ToggleStateChanged;
				}
				_RadCheckBoxAllAbove = value;
				if (_RadCheckBoxAllAbove != null)
				{
					_RadCheckBoxAllAbove.ToggleStateChanged += RadCheckBoxAllAbove_ToggleStateChanged;
				}
			}
		}
		/// <summary>
		/// Going by its type, RadCheckBoxAllAspects is a RadLabel, not a check box, so it has no
		/// ToggleStateChanged to wire.
		/// </summary>
		internal virtual RadLabel RadCheckBoxAllAspects { get; set; }
		internal virtual RadLabel RadLabelAll15 { get; set; }
		/// <summary>
		/// Wires RadCheckBoxAll15DegreeAspects_ToggleStateChanged to toggle changes of this check
		/// box.
		/// </summary>
		internal virtual RadCheckBox RadCheckBoxAll15DegreeAspects
		{
			get { return _RadCheckBoxAll15DegreeAspects; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_RadCheckBoxAll15DegreeAspects != null)
				{
					_RadCheckBoxAll15DegreeAspects.ToggleStateChanged -= RadCheckBoxAll15DegreeAspects_ToggleStateChanged;
				}
				_RadCheckBoxAll15DegreeAspects = value;
				if (_RadCheckBoxAll15DegreeAspects != null)
				{
					_RadCheckBoxAll15DegreeAspects.ToggleStateChanged += RadCheckBoxAll15DegreeAspects_ToggleStateChanged;
				}
			}
		}
		/// <summary>
		/// These check boxes are plain auto-properties; toggling them reaches no handler through
		/// these properties.
		/// </summary>
		internal virtual RadCheckBox RadCheckBox18 { get; set; }
		internal virtual RadCheckBox RadCheckBox36 { get; set; }
		internal virtual RadCheckBox RadCheckBoxContraParallel { get; set; }
		internal virtual RadCheckBox RadCheckBoxParallel { get; set; }
		internal virtual RadCheckBox RadCheckBox144 { get; set; }
		internal virtual RadCheckBox RadCheckBox135 { get; set; }
		internal virtual RadCheckBox RadCheckBox30 { get; set; }
		internal virtual RadCheckBox RadCheckBox0 { get; set; }
		internal virtual RadCheckBox RadCheckBox45 { get; set; }
		internal virtual RadCheckBox RadCheckBox60 { get; set; }
		internal virtual RadCheckBox RadCheckBox90 { get; set; }
		internal virtual RadCheckBox RadCheckBox180 { get; set; }
		internal virtual RadCheckBox RadCheckBox150 { get; set; }
		internal virtual RadCheckBox RadCheckBox72 { get; set; }
		internal virtual RadCheckBox RadCheckBox120 { get; set; }
		internal virtual RadGroupBox RadGroupBoxFilterAspectsPoint2 { get; set; }

		/// <summary>
		/// Wires RadCheckBoxAllPoint2_ToggleStateChanged to toggle changes of this check box.
		/// </summary>
		internal virtual RadCheckBox RadCheckBoxAllPoint2
		{
			get { return _RadCheckBoxAllPoint2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_RadCheckBoxAllPoint2 != null)
				{
					_RadCheckBoxAllPoint2.ToggleStateChanged -= RadCheckBoxAllPoint2_ToggleStateChanged;
				}
				_RadCheckBoxAllPoint2 = value;
				if (_RadCheckBoxAllPoint2 != null)
				{
					_RadCheckBoxAllPoint2.ToggleStateChanged += RadCheckBoxAllPoint2_ToggleStateChanged;
				}
			}
		}

		internal virtual RadLabel RadLabel1 { get; set; }

		/// <summary>
		/// In this set the first-listed point is exposed as SunCheckBox, while the set further down
		/// uses SE_SUN_N. SE_ASC_N, SE_MC_N and SE_VERTEX_N appear only here, so code that pairs
		/// the two sets by name cannot assume the same members in both.
		/// </summary>
		internal virtual RadCheckBox SE_EARTH { get; set; }
		internal virtual RadCheckBox SE_CERES { get; set; }
		internal virtual RadCheckBox SE_TRUE_NODE { get; set; }
		internal virtual RadCheckBox SE_VERTEX_N { get; set; }
		internal virtual RadCheckBox SunCheckBox { get; set; }
		internal virtual RadCheckBox SE_MOON { get; set; }
		internal virtual RadCheckBox SE_MC_N { get; set; }
		internal virtual RadCheckBox SE_MERCURY { get; set; }
		internal virtual RadCheckBox SE_VENUS { get; set; }
		internal virtual RadCheckBox SE_ASC_N { get; set; }
		internal virtual RadCheckBox SE_CHIRON { get; set; }
		internal virtual RadCheckBox SE_PLUTO { get; set; }
		internal virtual RadCheckBox SE_SATURN { get; set; }
		internal virtual RadCheckBox SE_NEPTUNE { get; set; }
		internal virtual RadCheckBox SE_JUPITER { get; set; }
		internal virtual RadCheckBox SE_URANUS { get; set; }
		internal virtual RadCheckBox SE_MARS { get; set; }
		internal virtual RadGroupBox RadGroupBoxFilterAspectsPoint1 { get; set; }

		/// <summary>
		/// Wires RadCheckBoxAllPoint1_ToggleStateChanged to toggle changes of this check box.
		/// </summary>
		internal virtual RadCheckBox RadCheckBoxAllPoint1
		{
			get { return _RadCheckBoxAllPoint1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_RadCheckBoxAllPoint1 != null)
				{
					_RadCheckBoxAllPoint1.ToggleStateChanged -= RadCheckBoxAllPoint1_ToggleStateChanged;
				}
				_RadCheckBoxAllPoint1 = value;
				if (_RadCheckBoxAllPoint1 != null)
				{
					_RadCheckBoxAllPoint1.ToggleStateChanged += RadCheckBoxAllPoint1_ToggleStateChanged;
				}
			}
		}

		/// <summary>
		/// Second set of check boxes, all with the _N suffix and no event wiring.
		/// </summary>
		internal virtual RadCheckBox SE_EARTH_N { get; set; }
		internal virtual RadCheckBox SE_CERES_N { get; set; }
		internal virtual RadCheckBox SE_TRUE_NODE_N { get; set; }
		internal virtual RadCheckBox SE_SUN_N { get; set; }
		internal virtual RadCheckBox SE_MOON_N { get; set; }
		internal virtual RadCheckBox SE_MERCURY_N { get; set; }
		internal virtual RadCheckBox SE_VENUS_N { get; set; }
		internal virtual RadCheckBox SE_CHIRON_N { get; set; }
		internal virtual RadCheckBox SE_PLUTO_N { get; set; }
		internal virtual RadCheckBox SE_SATURN_N { get; set; }
		internal virtual RadCheckBox SE_NEPTUNE_N { get; set; }
		internal virtual RadCheckBox SE_JUPITER_N { get; set; }
		internal virtual RadCheckBox SE_URANUS_N { get; set; }
		internal virtual RadCheckBox SE_MARS_N { get; set; }
		/// <summary>
		/// Wires RadButtonClose_Click to the button's Click event.
		/// </summary>
		internal virtual RadButton RadButtonClose
		{
			get { return _RadButtonClose; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_RadButtonClose != null)
				{
					_RadButtonClose.Click -= RadButtonClose_Click;
				}
				_RadButtonClose = value;
				if (_RadButtonClose != null)
				{
					_RadButtonClose.Click += RadButtonClose_Click;
				}
			}
		}

		/// <summary>
		/// Plain auto-property with no event wiring.
		/// </summary>
		internal virtual TableLayoutPanel TableLayoutPanel2 { get; set; }

		/// <summary>
		/// Wires RadRadioButtonHelio_ToggleStateChanged to this radio button's toggle changes.
		/// </summary>
		internal virtual RadRadioButton RadRadioButtonHelio
		{
			get { return _RadRadioButtonHelio; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_RadRadioButtonHelio != null)
				{
					_RadRadioButtonHelio.ToggleStateChanged -= RadRadioButtonHelio_ToggleStateChanged;
				}
				_RadRadioButtonHelio = value;
				if (_RadRadioButtonHelio != null)
				{
					_RadRadioButtonHelio.ToggleStateChanged += RadRadioButtonHelio_ToggleStateChanged;
				}
			}
		}

		/// <summary>
		/// Wires RadRadioButtonGeo_ToggleStateChanged to this radio button's toggle changes; the
		/// Helio and Geo buttons each have their own handler.
		/// </summary>
		internal virtual RadRadioButton RadRadioButtonGeo
		{
			get { return _RadRadioButtonGeo; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_RadRadioButtonGeo != null)
				{
					_RadRadioButtonGeo.ToggleStateChanged -= RadRadioButtonGeo_ToggleStateChanged;
				}
				_RadRadioButtonGeo = value;
				if (_RadRadioButtonGeo != null)
				{
					_RadRadioButtonGeo.ToggleStateChanged += RadRadioButtonGeo_ToggleStateChanged;
				}
			}
		}

		/// <summary>
		/// Wires RadToggleButtonSpeculum_ToggleStateChanged to this toggle button's state changes.
		/// </summary>
		internal virtual RadToggleButton RadToggleButtonSpeculum
		{
			get { return _RadToggleButtonSpeculum; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_RadToggleButtonSpeculum != null)
				{
					_RadToggleButtonSpeculum.ToggleStateChanged -= RadToggleButtonSpeculum_ToggleStateChanged;
				}
				_RadToggleButtonSpeculum = value;
				if (_RadToggleButtonSpeculum != null)
				{
					_RadToggleButtonSpeculum.ToggleStateChanged += RadToggleButtonSpeculum_ToggleStateChanged;
				}
			}
		}

		/// <summary>
		/// Only ToolTipTextNeeded is wired for the days editor, so changes to its value raise no
		/// handler through this property.
		/// </summary>
		internal virtual RadSpinEditor RadSpinEditorDays
		{
			get { return _RadSpinEditorDays; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_RadSpinEditorDays != null)
				{
					_RadSpinEditorDays.ToolTipTextNeeded -= RadSpinEditorDays_ToolTipTextNeeded;
				}
				_RadSpinEditorDays = value;
				if (_RadSpinEditorDays != null)
				{
					_RadSpinEditorDays.ToolTipTextNeeded += RadSpinEditorDays_ToolTipTextNeeded;
				}
			}
		}
	}
}
