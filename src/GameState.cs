public enum GameState {

    INIT,

    WAITING,

    PLAY,

    GAMEOVER
}
