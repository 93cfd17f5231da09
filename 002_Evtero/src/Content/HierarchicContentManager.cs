/*
 * Makes an AbstractContentManager into a node with a parent in a manager hierarchy. Path helpers,
 * stream opening, loading and unloading are forwarded to the wrapped manager, and the parent is
 * handed to the base class. Disposing with disposing set to true also disposes the wrapped manager
 * before the base cleanup runs.
 */
using System.IO;

namespace Evtero.Content
{
    public class HierarchicContentManager : AbstractHierarchicContentManager
    {
        public readonly AbstractContentManager Manager;

        public HierarchicContentManager(IHierarchicContentManager parent, AbstractContentManager manager) :
            base(parent)
        {
            Manager = manager;
            // The wrapped manager's Support.ContentManager is pointed at this node. Readers that
            // load dependencies through context.Support.ContentManager therefore go through this
            // node, not straight to the inner manager.
            Manager.Support.ContentManager = this;
        }

        public override string GetDirectoryName(string path)
        {
            return Manager.GetDirectoryName(path);
        }

        public override string GetFileName(string path)
        {
            return Manager.GetFileName(path);
        }

        public override string CombinePath(string path1, string path2)
        {
            return Manager.CombinePath(path1, path2);
        }

        protected override Stream OpenContentStream(string name)
        {
            return Manager.OpenStream(name);
        }

        protected override object ContentLoad(ResourceInfo resourceInfo)
        {
            return Manager.Load(resourceInfo);
        }

        public override void UnLoad()
        {
            Manager.UnLoad();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Manager.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
