using GameLogic.Puzzling.Data;
using DataBaseLib;

namespace GameLogic
{
    public class StoreShowPersFxProcessRender : FxProcessRender
    {
        private readonly IPuzzleFxController PuzzleFxController;
        private readonly DialogShowPersFxProcess DialogShowPersFxProcess;

        public StoreShowPersFxProcessRender(IPuzzleFxController puzzleFxController, DialogShowPersFxProcess fxProcess) : base(fxProcess)
        {
            PuzzleFxController = puzzleFxController;
            DialogShowPersFxProcess = fxProcess;
        }

        public override void OnStartProcess()
        {
        }

        /// <summary>
        /// The process removes itself once it has run for one second, and has no visual of its own.
        /// </summary>
        public override void OnUpdateProcess(float elapse)
        {
            if (ElapsedTime > 1f) SetNeedDestroy();
        }

        public override void OnDestroyProcess()
        {
        }
    }
}
