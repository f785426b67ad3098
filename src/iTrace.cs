namespace iTrace {
}
