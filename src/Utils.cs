/*
 * Builds and tears down the parameter editor for a motion effect. CreateUI asks the effect for its
 * parameters, wraps each recognised one in a matching UI object constructed with a two-column
 * table, stores those objects in the panel's Tag and then notifies the effect. DisposePanel reads
 * that Tag back to dispose the UI objects before disposing the panel, so panels from CreateUI are
 * meant to be released through it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.MotionEffectUI
{
    public static class Utils
    {
        public static (TableLayoutPanel panel, int count) CreateUI(EffectBase effect, Padding margin, Padding padding)
        {
            var panel = new TableLayoutPanel
            {
                AutoScroll = true,
                Margin = margin,
                Padding = padding,
                GrowStyle = TableLayoutPanelGrowStyle.AddRows,
                AutoSize = true,
                ColumnCount = 2
            };
            // Layout is suspended so adding every parameter's row does not lay the table out again
            // each time.
            panel.SuspendLayout();
            // The default column style sizes to content, and the second column takes all remaining
            // width.
            panel.ColumnStyles.Add(new ColumnStyle());
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));

            var parms = effect.GetParmsUI();
            var list = new List<ParmBase>();
            // Types are tested in turn and the first match wins; a parameter of any other type
            // gets no UI object and is skipped.
            foreach ( var p in parms )
            {
                if ( p is ParmBool parmBool )
                {
                    list.Add(new ParmBoolUI(panel, parmBool));
                    continue;
                }

                if ( p is ParmDecimal parmDecimal )
                {
                    list.Add(new ParmDecimalUI(panel, parmDecimal));
                    continue;
                }

                if ( p is IParmEnum parmEnum )
                {
                    list.Add(new ParmEnumUI(panel, parmEnum));
                    continue;
                }

                if ( p is ParmFontName parmFontName )
                {
                    list.Add(new ParmFontNameUI(panel, parmFontName));
                    continue;
                }

                if ( p is ParmHtmlText parmHtmlText )
                {
                    list.Add(new ParmHtmlTextUI(panel, parmHtmlText));
                    continue;
                }

                if ( p is ParmMovieFile parmMovieFile )
                {
                    list.Add(new ParmMovieFileUI(panel, parmMovieFile));
                    continue;
                }

                if ( p is ParmPictureFile parmPictureFile )
                {
                    list.Add(new ParmPictureFileUI(panel, parmPictureFile));
                    continue;
                }

                if ( p is ParmRange parmRange )
                {
                    list.Add(new ParmRangeUI(panel, parmRange));
                    continue;
                }

                if ( p is ParmSides parmSides )
                {
                    list.Add(new ParmSidesUI(panel, parmSides));
                    continue;
                }

                if ( p is ParmStartStop parmStartStop )
                {
                    list.Add(new ParmStartStopUI(panel, parmStartStop));
                    continue;
                }

                if ( p is ParmStringArray parmStringArray )
                {
                    list.Add(new ParmStringArrayUI(panel, parmStringArray));
                    continue;
                }

                if ( p is ParmMorphPoints parmMorphPoints )
                {
                    list.Add(new ParmMorphPointsUI(panel, parmMorphPoints));
                    continue;
                }
            }
            panel.ResumeLayout();

            // The Tag keeps the UI objects with the panel and is how DisposePanel finds them
            // later.
            panel.Tag = list.ToArray();
            // Called after layout resumes, once every UI object exists.
            effect.OnUICreated();

            // The count is the number of parameters the effect returned, including any skipped
            // above, not the number of UI objects created.
            return (panel, parms.Length);
        }

        public static void DisposePanel(Control panel)
        {
            // Mono's table layout throws when it lays out again while the rows are taken away.
            panel.SuspendLayout();
            // A panel whose Tag is not a ParmBase sequence is still disposed; only the
            // per-parameter disposal is skipped.
            if ( panel.Tag is IEnumerable<ParmBase> parms )
            {
                foreach ( var parm in parms )
                {
                    if ( parm is IDisposable disposable )
                    {
                        disposable.Dispose();
                    }
                }
            }

            // The Tag is cleared before disposal so the panel no longer references the UI objects.
            panel.Tag = null;
            panel.Dispose();
        }
    }
}
