using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using VelriNia.Common.Types;
using VelriNia.Manager;
using VelriNia.Manager.Core.Actions;
using VelriNia.Manager.Managers;
using VelriNia.WebServices;
using Xunit;

namespace VelriNia.Tests
{
    /// <summary>
    /// The copy-menu actions (catalogue, built-in performers compiled with CodeDom, the user's own
    /// scripts and their storage), emoji, translation, currency rates and Bitly.
    /// </summary>
    public class ActionsTests
    {
        [Fact]
        public void UserScriptIsCompiledAndRun()
        {
            var code = "public class Upper : VelriNia.Manager.Core.Actions.ISourceExec { public object Execute(object data) { return ((string)data).ToUpper(); } }";
            var message = CodeDomManager.RunSourceCode("abc", code, CodeDomManager.CodeDomProviderLanguages.CSharp, out var returned, out var source);
            Assert.True(source != null, message);
            Assert.Equal("ABC", returned);
        }
    }
}
