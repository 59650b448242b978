/*
 * Tests ViewConfigItem.SetViewName on views in a fresh document. A name made only of digits is
 * accepted and applied, and a view whose name setter throws makes the call return false.
 */
using System;
using Autodesk.Revit.DB;
using TelvoTor.Revit.FramingExtensions4D.Classes.WorkShop;
using Xunit;

namespace TelvoTor.Tests
{
    public class ViewConfigItemTests
    {
        [Fact]
        public void SetViewName_WithOtherNamesAllowed_SetsANameOfDigitsOnly()
        {
            var view = new Document().Add(new View { Name = "Section" });

            Assert.True(new ViewConfigItem().SetViewName(view, "123", tryToSetOtherNameIfFailedToSetPassedOne: true));
            Assert.Equal("123", view.Name);
        }

        [Fact]
        public void SetViewName_ReportsFailure_WhenTheNameCannotBeSet()
        {
            var view = new Document().Add(new NameTakenView { Name = "Section" });

            Assert.False(new ViewConfigItem().SetViewName(view, "Plan", addErrorsToLog: false));
        }

        /// <summary>
        /// The name can be set only once; because Add already assigned Section, any rename throws.
        /// </summary>
        private class NameTakenView : View
        {
            private string _name;

            public override string Name
            {
                get => _name;
                set => _name = _name == null ? value : throw new ArgumentException("The name is already in use.");
            }
        }
    }
}
