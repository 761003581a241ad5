using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.CardFormatComponent
{
    // the controls that CardFormatEditControl's InitializeComponent creates, declared as the designer declares them
    public partial class CardFormatEditControl
    {
        private Dictionary<string, CardFormatFieldInfo> _dataFieldChoices;
        private static System.Diagnostics.TraceSwitch _traceSwitch;
        private CardFormatValuesForm _valuesForm;

        // the card format edited, the CHUID format last read for it, and the editor's flags
        private LanneDex.NextGen.Common.SecurityObjectDefinitions.ICardFormat _cardFormat;
        private LanneDex.NextGen.Common.SecurityObjects.CHUIDFormat _lastKnownChuidFormat;
        private bool _predefinedTemplate;
        private bool _offsetsHaveBeenShownAtLeastOnce;

        // the card format's length limits (bits for binary formats, characters for magnetic ones) and
        // the HMAC field's place: after 39 data characters and the end sentinel, 10 characters long
        internal const int MAX_BINARY_LENGTH = LanneDex.NextGen.Common.SecurityObjects.CardFormat.MAX_BINARY_LENGTH;
        internal const int MAX_MAGNETIC_LENGTH = LanneDex.NextGen.Common.SecurityObjects.CardFormat.MAX_MAGNETIC_LENGTH;
        internal const int HMAC_START_POSITION = LanneDex.NextGen.Common.SecurityObjects.CardFormat.HMAC_START_POSITION;
        internal const int MAX_MAGNETIC_LENGTH_HMAC = HMAC_START_POSITION + 10;
        // the width of a parity grid column, which holds one character
        internal const int PARITY_COLUMN_WIDTH = 25;
        private System.ComponentModel.IContainer components = null;
    }
}
