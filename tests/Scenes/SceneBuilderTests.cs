/*
 * Loads a scene from an in-memory package and drives its state machine with events. The test
 * checks that entering a state applies its property values to the root and to a child found by Id.
 * The package holds a scene JSON whose root names an FSM file stored beside it in the same folder.
 */
using System.IO;
using System.IO.Compression;
using System.Text;
using Evtero.Events;
using Evtero.Fsm;
using Evtero.Scene.V2;
using Tests.Engine;
using Xunit;

namespace Tests.Scenes
{
    public class SceneBuilderTests
    {
        /// <summary>
        /// Root scene with a state machine file and one child, door, whose Angle starts at 10.
        /// </summary>
        const string Scene = @"{ ""root"": { ""type"": ""scene"", ""properties"": { ""Id"": ""root"" }, ""statemachine"": ""door.fsm"",
            ""children"": [ { ""type"": ""sceneObject"", ""properties"": { ""Id"": ""door"", ""Angle"": 10 } } ] } }";

        /// <summary>
        /// Starts closed. The open event enters opened, which sets the root's own Angle to 45
        /// through selfProperties and the door's Angle to 90 through otherProperties, keyed by Id.
        /// The close event goes back to closed.
        /// </summary>
        const string Fsm = @"{ ""initial"": ""closed"", ""states"": {
            ""closed"": { ""type"": ""state"", ""transitions"": { ""idEvent"": [ { ""eventId"": ""open"", ""target"": ""opened"" } ] } },
            ""opened"": { ""type"": ""state"", ""selfProperties"": { ""Angle"": 45 }, ""otherProperties"": { ""door"": { ""Angle"": 90 } },
                ""transitions"": { ""idEvent"": [ { ""eventId"": ""close"", ""target"": ""closed"" } ] } } } }";

        static MemoryStream Package()
        {
            var ms = new MemoryStream();
            // leaveOpen is true, so disposing the archive writes its directory without closing the
            // stream returned below.
            using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            {
                foreach (var (name, text) in new[] { ("scenes/scene.json", Scene), ("scenes/door.fsm", Fsm) })
                    using (var s = zip.CreateEntry(name).Open()) s.Write(Encoding.UTF8.GetBytes(text));
            }
            // Rewound so the platform reads the package from its start.
            ms.Position = 0;
            return ms;
        }

        [Fact]
        public void SceneFromPackageHasAStateMachineThatSetsPropertiesOnEnter()
        {
            using (var platform = new NullPlatform(Package()))
            using (var game = new SceneGame(platform))
            {
                var root = game.ContentManager.Load<SceneObject>("scenes/scene.json");
                var door = root.FindById("door");
                var machine = root.StateMachine;
                // Start enters the initial state, so closed is Entered before any event is sent.
                machine.Start();
                var closed = machine.FindStateById("closed");
                var opened = machine.FindStateById("opened");
                Assert.Equal(StateStatus.Entered, closed.Status);

                machine.SendEvent(new ParamEvent<string>("open"));
                Assert.Equal(StateStatus.Entered, opened.Status);
                Assert.Equal(45f, root.TransformModel.Angle);
                Assert.Equal(90f, door.TransformModel.Angle);

                machine.SendEvent(new ParamEvent<string>("close"));
                Assert.Equal(StateStatus.Entered, closed.Status);
            }
        }
    }
}
