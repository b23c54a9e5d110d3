#!/bin/sh
# Stand-in for the outside installers that GUIInstallerForDemos starts (its settings installer
# and Firstinstaller): it installs nothing, it prints the arguments that it was given, and adds them
# as one line to the file named by INSTALLER_ARGS_FILE when that is set.
echo "installer stand-in: [$*]"
[ -z "$INSTALLER_ARGS_FILE" ] || echo "$*" >> "$INSTALLER_ARGS_FILE"
